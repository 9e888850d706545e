/*
 * Draws a 3D border around a rectangle, raised or sunken as the caller chooses, through
 * ControlPaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PellaZoCommon
{
	public class DrawUtil
	{
		public static void DrawBorder3D(Graphics g,Rectangle vBounds,bool vRaised)
		{
			ControlPaint.DrawBorder3D(g,vBounds,vRaised ? Border3DStyle.Raised : Border3DStyle.Sunken);
		}
	}
}
