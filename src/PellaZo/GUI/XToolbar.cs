using System.Windows.Forms;
using System.Xml;

namespace PellaZoGUI
{
	/// <summary>
	/// A toolbar built from a toolbars element of the resource pack: one "button" child a button,
	/// with its command and text; toggle="true" makes a toggle button.
	/// </summary>
	public class XToolbar : ToolBar
	{
		public XToolbar(XmlElement vElement)
		{
			this.Appearance = ToolBarAppearance.Flat;
			this.TextAlign = ToolBarTextAlign.Right;
			foreach(XmlElement elButton in vElement.SelectNodes("button"))
			{
				XToolButton button = new XToolButton();
				button.Command = elButton.GetAttribute("command");
				button.Text = elButton.GetAttribute("text");
				if(elButton.GetAttribute("toggle") == "true")
					button.Style = ToolBarButtonStyle.ToggleButton;
				this.Buttons.Add(button);
			}
		}
	}
	public class XToolButton : ToolBarButton
	{
		public string Command{get{return strCommand;}set{strCommand = value;}}
		private string strCommand = null;
	}
}
