/*
 * Adapts the designer base form to HTML forms. It supplies a DesignHtmlDocument as the design
 * document, the resource app name, the demo file, the toolbar images and the code generation.
 * AfterLoad sets the icon and fills the template list from html_*.xml before the base
 * initialization runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PellaZoDom;
using PellaZoGUI;
using PellaZo;

namespace PellaZo.HtmlForm
{
	public class frmHtmlDesigner : frmDesignerBase
	{
		public override void AfterLoad()
		{
			this.Icon = new Icon(GetResourceStream("XDesigner.HtmlForm.HtmlDesigner.ico"));

			myControl.FillTemplateList(cboTemplate,"html_*.xml");

			base.AfterLoad();
		}

		protected override void InitDesignDocument()
		{
			myDesignDocument = myDesignHtmlDocument;
			myDesignDocument.AlignPositionToGrid = true;
		}

		protected override string GetDemoFileName()
		{
			return "htmldemo.xml";
		}


		//控件资源字符串加载范围
		protected override string ResAppName
		{
			get { return "htmldesigner"; }
		}

		protected override void cmdCreateCode_Click(object sender, System.EventArgs e)
		{
			// Index 0 means no template is chosen, so the raw document source is shown instead.
			// Otherwise the template file is the selected text plus ".xml".
			if (this.cboTemplate.SelectedIndex > 0)
			{
				string strFile = base.GetFullFileName(this.cboTemplate.Text + ".xml");

				myTransform.LoadXSLTDocument(strFile);

				myDesignHtmlDocument.ForXSLTFlag = true;

				// On failure the error text is shown in place of code and saving is disabled.
				if (myTransform.Transform())
					base.ShowCreatedCode(myTransform.Result,null);
				else
				{
					base.ShowCreatedCode(myTransform.ErrorMessage,null);
					this.cmdSaveCode.Enabled = false;
				}

			}
			else
				ShowSourceCode(myDesignHtmlDocument);
		}

		protected override void CreateButtonClick(XToolbar toolbar,XToolButton button)
		{
			// Reset on every click, so drag-move stays on only while the "move" button is pushed.
			// "link" creates an element with the link rubber-band shape, and any other command is
			// passed as the element name.
			myDesignHtmlDocument.MouseDragMove = false;

			if (button.Command == "move")
				myDesignHtmlDocument.MouseDragMove = button.Pushed;
			else if (button.Command == "point")
				myDesignHtmlDocument.EndCreateElement();
			else if (button.Command == "link")
				myDesignHtmlDocument.BeginCreateElement("link",myDesignHtmlDocument,Windows32.ReversibleShapeStyle.Link);
			else
				myDesignHtmlDocument.BeginCreateElement(button.Command);
		
		}

		protected override void GetAppImageListLoadInfo(ImageListLoadInfo info)
		{
			info.UseResource = true;
			info.RootPath	 = "XDesigner.image.";
			
			info.FileNames  = new string[]{
											  "htmlform.bmp",
											  "label.bmp",
											  "button.bmp",
											  "textbox.bmp",
											  "checkbox.bmp",
											  "radio.bmp",
											  "combox.bmp",
											  "linklabel.bmp",
											  "inputfile.bmp"};


		}

		private DesignHtmlDocument myDesignHtmlDocument = new DesignHtmlDocument();
	}
}
