/*
 * Builds a designer window around a document supplied by a subclass. It wires the design surface,
 * outline tree, property grid and code panel so they stay in step. The constructor lays out the
 * controls and calls InitDesignDocument before anything uses myDesignDocument. AfterLoad must be
 * called next to read captions and the toolbar from the resource pack, load images and open the
 * demo design. RefreshView is the shared update path, rebuilding the outline and property list
 * after any selection, toolbar or property change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PellaZo;
using PellaZoDom;
using PellaZoProperty;

namespace PellaZoGUI
{
	/// <summary>
	/// The designer window: toolbar, design surface, outline, property list, template list and
	/// code box. A designer gives its document, resource pack, images and toolbar commands.
	/// </summary>
	public abstract class frmDesignerBase : Form
	{
		public frmDesignerBase()
		{
			// InitDesignDocument must run first, because the transform and the design surface both
			// capture myDesignDocument as it is at this point.
			InitDesignDocument();
			myTransform = new XSLTTransform(myDesignDocument);
			this.Size = new Size(1000,700);
			myControl = new DesignerControl(myDesignDocument);
			myControl.Dock = DockStyle.Fill;
			myControl.SelectionChanged += new EventHandler(myControl_SelectionChanged);
			Panel pnlCode = new Panel();
			pnlCode.Dock = DockStyle.Bottom;
			pnlCode.Height = 200;
			txtCode.Dock = DockStyle.Fill;
			txtCode.Multiline = true;
			txtCode.ScrollBars = ScrollBars.Both;
			txtCode.WordWrap = false;
			cboTemplate.Bounds = new Rectangle(4,4,200,24);
			cboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
			cmdCreateCode.Bounds = new Rectangle(210,3,100,25);
			cmdCreateCode.Click += new EventHandler(cmdCreateCode_Click);
			cmdSaveCode.Bounds = new Rectangle(316,3,100,25);
			cmdSaveCode.Enabled = false;
			cmdSaveCode.Click += new EventHandler(cmdSaveCode_Click);
			Panel pnlTemplate = new Panel();
			pnlTemplate.Dock = DockStyle.Top;
			pnlTemplate.Height = 32;
			pnlTemplate.Controls.AddRange(new Control[]{cboTemplate,cmdCreateCode,cmdSaveCode});
			pnlCode.Controls.AddRange(new Control[]{txtCode,pnlTemplate});
			Panel pnlLeft = new Panel();
			pnlLeft.Dock = DockStyle.Left;
			pnlLeft.Width = 260;
			tvwOutline.Dock = DockStyle.Top;
			tvwOutline.Height = 220;
			tvwOutline.HideSelection = false;
			tvwOutline.AfterSelect += new TreeViewEventHandler(tvwOutline_AfterSelect);
			pgProperty.Dock = DockStyle.Fill;
			pgProperty.PropertyValueChanged += new PropertyValueChangedEventHandler(pgProperty_PropertyValueChanged);
			pnlLeft.Controls.AddRange(new Control[]{pgProperty,tvwOutline});
			// Docking is applied from the end of the collection, so the left panel and the code
			// panel claim their edges before the design surface fills what remains.
			this.Controls.AddRange(new Control[]{myControl,pnlCode,pnlLeft});
		}
		/// <summary>
		/// Finishes the start: resource pack, captions, toolbar, images, outline and demo design.
		/// </summary>
		public virtual void AfterLoad()
		{
			// The app name is set before any of the resource lookups that follow.
			AppResource.Instance.AppName = ResAppName;
			this.Text = AppResource.Instance.GetStringRes("title");
			cmdCreateCode.Text = AppResource.Instance.GetStringRes("createcode");
			cmdSaveCode.Text = AppResource.Instance.GetStringRes("savecode");
			myToolbar = new XToolbar(AppResource.Instance.GetToolBarsElement("main"));
			myToolbar.ButtonClick += new ToolBarButtonClickEventHandler(myToolbar_ButtonClick);
			// Added last, the toolbar, which docks to the top by default, is laid out first and
			// spans the full width above the left panel.
			this.Controls.Add(myToolbar);
			ImageListLoadInfo info = new ImageListLoadInfo();
			GetAppImageListLoadInfo(info);
			// The root path is set on the image list class before the list is built from the file
			// names.
			PellaZoImageList.RootPath = info.RootPath;
			tvwOutline.ImageList = new PellaZoImageList(info.FileNames).ImageList;
			// The demo design is read from a file beside the program; Load clears the document's
			// items first.
			myDesignDocument.Load(GetFullFileName(GetDemoFileName()));
			RefreshView();
		}
		protected abstract void InitDesignDocument();
		protected abstract string GetDemoFileName();
		protected abstract string ResAppName{get;}
		protected abstract void cmdCreateCode_Click(object sender,EventArgs e);
		protected abstract void CreateButtonClick(XToolbar toolbar,XToolButton button);
		protected abstract void GetAppImageListLoadInfo(ImageListLoadInfo info);

		protected Stream GetResourceStream(string vName)
		{
			// Resources are looked up in the assembly of this base class, not of the subclass.
			return typeof(frmDesignerBase).Assembly.GetManifestResourceStream(vName);
		}
		/// <summary>
		/// The full name of a file beside the program.
		/// </summary>
		protected string GetFullFileName(string vName)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory,vName);
		}
		/// <summary>
		/// Shows the code and lets Save Code write it, by default to vFileName.
		/// </summary>
		protected void ShowCreatedCode(string vCode,string vFileName)
		{
			txtCode.Text = vCode;
			strCodeFileName = vFileName;
			cmdSaveCode.Enabled = true;
		}
		protected void ShowSourceCode(DesignDocument vDocument)
		{
			StringWriter writer = new StringWriter();
			// The XML source is shown without a default file name for saving.
			vDocument.ToXMLDocument().Save(writer);
			ShowCreatedCode(writer.ToString(),null);
		}
		private void cmdSaveCode_Click(object sender,EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = AppResource.Instance.GetStringRes("codefilter");
			dlg.FileName = strCodeFileName;
			if(dlg.ShowDialog(this) == DialogResult.OK)
				File.WriteAllText(dlg.FileName,txtCode.Text);
		}
		private void myToolbar_ButtonClick(object sender,ToolBarButtonClickEventArgs e)
		{
			XToolButton button = (XToolButton)e.Button;
			FileDialog dlg = null;
			// "new" clears the items without a dialog and falls through to the reset below;
			// unknown commands go to the subclass and skip the reset.
			if(button.Command == "new")
				myDesignDocument.Items.Clear();
			else if(button.Command == "open")
				dlg = new OpenFileDialog();
			else if(button.Command == "save")
				dlg = new SaveFileDialog();
			else
			{
				CreateButtonClick(myToolbar,button);
				return;
			}
			if(dlg != null)
			{
				dlg.Filter = AppResource.Instance.GetStringRes("designfilter");
				// Cancelling the dialog leaves the document, the selection and the view untouched.
				if(dlg.ShowDialog(this) != DialogResult.OK)
					return;
				if(dlg is OpenFileDialog)
					myDesignDocument.Load(dlg.FileName);
				else
					myDesignDocument.Save(dlg.FileName);
			}
			// New or open replaces the elements, so the selection is cleared before the view is
			// rebuilt.
			myControl.SelectedElement = null;
			RefreshView();
		}
		private void myControl_SelectionChanged(object sender,EventArgs e)
		{
			RefreshView();
		}
		/// <summary>
		/// Fills the outline with the document and its elements, selects the node of the selected
		/// element and shows its properties.
		/// </summary>
		private void RefreshView()
		{
			tvwOutline.Nodes.Clear();
			TreeNode root = tvwOutline.Nodes.Add(AppResource.Instance.GetStringRes("document"));
			// The document itself is passed to GetImageIndex to pick the root's icon.
			root.ImageIndex = root.SelectedImageIndex = myDesignDocument.GetImageIndex(myDesignDocument);
			foreach(DesignElement element in myDesignDocument.Items)
			{
				TreeNode node = root.Nodes.Add(element.ID);
				node.Tag = element;
				node.ImageIndex = node.SelectedImageIndex = myDesignDocument.GetImageIndex(element);
				// Setting the selected node here raises AfterSelect, whose handler does nothing
				// because the selection already matches.
				if(element == myControl.SelectedElement)
					tvwOutline.SelectedNode = node;
			}
			root.Expand();
			ShowProperties();
			myControl.Invalidate();
		}
		private void ShowProperties()
		{
			myPropertyList = null;
			if(myControl.SelectedElement != null)
			{
				myPropertyList = new PropertyListItemCollection();
				// The element writes its properties into a fresh list, which the grid then shows
				// and edits.
				myControl.SelectedElement.SaveProperties(myPropertyList);
			}
			pgProperty.SelectedObject = myPropertyList;
		}
		private void tvwOutline_AfterSelect(object sender,TreeViewEventArgs e)
		{
			// Selecting the root node gives a null Tag, which clears the selection.
			if(myControl.SelectedElement != e.Node.Tag)
			{
				myControl.SelectedElement = e.Node.Tag as DesignElement;
				ShowProperties();
			}
		}
		/// <summary>
		/// Applies an edit of the property list to the selected element.
		/// </summary>
		private void pgProperty_PropertyValueChanged(object s,PropertyValueChangedEventArgs e)
		{
			// The element reads back the list it wrote, now edited, is resized, and the rebuilt
			// view makes a new list from its updated state.
			myControl.SelectedElement.LoadProperties(myPropertyList);
			myControl.SelectedElement.Resize();
			RefreshView();
		}

		protected DesignDocument myDesignDocument = null;
		protected DesignerControl myControl = null;
		protected XSLTTransform myTransform = null;
		protected ComboBox cboTemplate = new ComboBox();
		protected Button cmdCreateCode = new Button();
		protected Button cmdSaveCode = new Button();
		protected TextBox txtCode = new TextBox();
		private TreeView tvwOutline = new TreeView();
		private PropertyGrid pgProperty = new PropertyGrid();
		private PropertyListItemCollection myPropertyList = null;
		private XToolbar myToolbar = null;
		private string strCodeFileName = null;
	}
}
