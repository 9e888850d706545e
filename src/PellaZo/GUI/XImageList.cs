using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PellaZoGUI
{
	/// <summary>
	/// Fills an ImageList with images read from streams, keyed by name.
	/// </summary>
	public abstract class XImageList
	{
		public ImageList ImageList{get{return myImageList;}}
		public abstract int Add(string vName);
		public int Add(string vName,Stream vStream)
		{
			myImageList.Images.Add(vName,Image.FromStream(vStream));
			return myImageList.Images.Count - 1;
		}
		private ImageList myImageList = new ImageList();
	}
	/// <summary>
	/// Where a designer's images come from: embedded resources named RootPath plus each file name.
	/// </summary>
	public class ImageListLoadInfo
	{
		public bool UseResource = true;
		public string RootPath = null;
		public string[] FileNames = null;
	}
}
