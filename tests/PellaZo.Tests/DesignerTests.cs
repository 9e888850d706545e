/*
 * Drives the designer window, the design document, the property list and the resource loader
 * through their real entry points, and checks positions, IDs, saved XML and generated code.
 * TestDesigner derives from frmHtmlDesigner and uses reflection to call the protected handlers of
 * Control on the design surface. This lets the tests simulate toolbar presses, drags and
 * double-clicks without showing the window. Some tests change AppResource.Instance or write files
 * in the output folder, so parallel runs are turned off for the whole assembly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PellaZo;
using PellaZo.HtmlForm;
using PellaZoCommon;
using PellaZoDom;
using PellaZoDom.ControlBase;
using PellaZoGUI;
using PellaZoProperty;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PellaZo.Tests
{
	/// <summary>
	/// The designer window as the program starts it, with its protected parts open to the tests.
	/// </summary>
	public class TestDesigner : frmHtmlDesigner
	{
		/// <summary>
		/// The tests never show the window, so AfterLoad is called here to run the startup work,
		/// such as opening the demo document that StartBuildsWindowAndOpensDemo checks.
		/// </summary>
		public TestDesigner()
		{
			AfterLoad();
		}
		public DesignDocument Document{get{return myDesignDocument;}}
		public DesignerControl Surface{get{return myControl;}}
		public string Code{get{return txtCode.Text;}}
		public bool CanSaveCode{get{return cmdSaveCode.Enabled;}}
		/// <summary>
		/// Stands in for a toolbar click: a pushed button carrying the command goes straight to
		/// CreateButtonClick, with no sender.
		/// </summary>
		public void Press(string vCommand)
		{
			XToolButton button = new XToolButton();
			button.Command = vCommand;
			button.Pushed = true;
			CreateButtonClick(null,button);
		}
		public void CreateCode(int vIndex)
		{
			cboTemplate.SelectedIndex = vIndex;
			cmdCreateCode_Click(null,EventArgs.Empty);
		}
		/// <summary>
		/// vEvent completes the handler name, as in OnMouseDown or OnMouseUp; an unknown name makes
		/// GetMethod return null and the call throw.
		/// </summary>
		public void Mouse(string vEvent,int x,int y)
		{
			typeof(Control).GetMethod("OnMouse" + vEvent,BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(myControl,new object[]{new MouseEventArgs(MouseButtons.Left,1,x,y,0)});
		}
		/// <summary>
		/// OnDoubleClick carries no position, so the down and up events come first to give the
		/// surface the point under the pointer.
		/// </summary>
		public void DoubleClickAt(int x,int y)
		{
			Mouse("Down",x,y);
			Mouse("Up",x,y);
			typeof(Control).GetMethod("OnDoubleClick",BindingFlags.NonPublic | BindingFlags.Instance).Invoke(myControl,new object[]{EventArgs.Empty});
		}
	}

	public class DesignerTests
	{
		/// <summary>
		/// Returns the first element with that ID, or null; callers cast the result without a
		/// check.
		/// </summary>
		private static DesignElement Find(DesignDocument doc,string vID)
		{
			foreach(DesignElement element in doc.Items)
				if(element.ID == vID)
					return element;
			return null;
		}

		[Fact]
		public void StartBuildsWindowAndOpensDemo()
		{
			using(TestDesigner form = new TestDesigner())
			{
				Assert.Equal("HTML 表单设计器",form.Text);
				Assert.Equal(11,form.Document.Items.Count);
				TreeView tree = null;
				// Only children of the window's direct children are searched, and the last
				// TreeView found is kept; with none, the asserts below throw on null.
				foreach(Control c in form.Controls)
					foreach(Control child in c.Controls)
						if(child is TreeView)
							tree = (TreeView)child;
				Assert.Equal(9,tree.ImageList.Images.Count);
				Assert.Equal(11,tree.Nodes[0].Nodes.Count);
				Assert.Equal(6,tree.Nodes[0].Nodes[5].ImageIndex);
			}
		}

		[Fact]
		public void CreateByDragSnapsAndNumbersTheElement()
		{
			using(TestDesigner form = new TestDesigner())
			{
				form.Press("htmlbutton");
				form.Mouse("Down",403,500);
				form.Mouse("Move",480,520);
				form.Mouse("Up",484,530);
				DesignHtmlButton button = (DesignHtmlButton)form.Surface.SelectedElement;
				// The drag ran from (403,500) to (484,530). The size of 81 by 30 equals its
				// extent, while the location becomes (400,506) rather than the pressed point.
				Assert.Equal(new Rectangle(400,506,81,30),button.Bounds);
				Assert.Equal("htmlbutton1",button.ID);
				Assert.Equal("htmlbutton1",button.Text);
				Assert.Null(form.Document.CreateTagName);

				// A click without a drag gives a default size; an auto-size label fits its text.
				form.Press("htmlbutton");
				form.Mouse("Down",600,600);
				form.Mouse("Up",600,600);
				Assert.Equal("htmlbutton2",form.Surface.SelectedElement.ID);
				Assert.Equal(new Size(100,22),form.Surface.SelectedElement.Bounds.Size);
				form.Press("htmllabel");
				form.Mouse("Down",600,700);
				form.Mouse("Up",600,700);
				Assert.NotEqual(new Size(100,22),form.Surface.SelectedElement.Bounds.Size);

				// point leaves create mode: a click selects.
				form.Press("htmlradio");
				form.Press("point");
				form.Mouse("Down",405,510);
				form.Mouse("Up",405,510);
				Assert.Same(button,form.Surface.SelectedElement);
				// The 11 demo elements plus two buttons and one label; pressing point after
				// htmlradio created no radio.
				Assert.Equal(14,form.Document.Items.Count);
			}
		}

		[Fact]
		public void MoveDragsOnlyWhileMoveIsPushed()
		{
			using(TestDesigner form = new TestDesigner())
			{
				DesignElement element = Find(form.Document,"cmdSubmit");
				form.Mouse("Down",30,250);
				form.Mouse("Move",80,280);
				form.Mouse("Up",80,280);
				// Without move pushed, the drag leaves cmdSubmit at its demo place (20,242).
				Assert.Equal(new Point(20,242),element.Bounds.Location);
				form.Press("move");
				form.Mouse("Down",30,250);
				form.Mouse("Move",84,280);
				form.Mouse("Up",84,280);
				Assert.Same(element,form.Surface.SelectedElement);
				// The raw offset (54,30) would give (74,272); the expected (70,264) also pins how
				// the designer places a moved element.
				Assert.Equal(new Point(70,264),element.Bounds.Location);
			}
		}

		[Fact]
		public void LabelEditRefusedForInputFileAndAppliedByEnter()
		{
			using(TestDesigner form = new TestDesigner())
			{
				form.DoubleClickAt(30,205);
				// No editor is opened for the element under (30,205), so the surface gains no
				// child control.
				Assert.Equal(0,form.Surface.Controls.Count);
				form.DoubleClickAt(25,25);
				TextBox editor = (TextBox)form.Surface.Controls[0];
				editor.Text = "A much longer caption";
				// Enter goes through the protected OnKeyDown; it applies the text, removes the
				// editor and widens the label to fit.
				typeof(TextBox).GetMethod("OnKeyDown",BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor,new object[]{new KeyEventArgs(Keys.Enter)});
				DesignHtmlLabel label = (DesignHtmlLabel)Find(form.Document,"lblName");
				Assert.Equal("A much longer caption",label.Text);
				Assert.True(label.Width > 60);
				Assert.Equal(0,form.Surface.Controls.Count);
			}
		}

		[Fact]
		public void ResourcePack()
		{
			AppResource res = new AppResource(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(
				"<appconfig version='1.0'><resourcepack language='simchinese' appname='a'>" +
				"<stringtable name='main'><item key='k'>x {1} {2}</item></stringtable>" +
				"<treeview name='t'><node text='n1' tag='g'><node text='n2'/></node></treeview></resourcepack></appconfig>")));
			// The key exists, but the result stays empty until AppName matches the pack's appname
			// of 'a'.
			Assert.Equal("",res.GetStringRes("k"));
			res.AppName = "a";
			// Placeholders are numbered from 1: {1} and {2} take the first and second arguments.
			Assert.Equal("x a b",res.GetStringRes("k","a","b"));
			Assert.Equal("",res.GetStringRes("missing"));
			TreeView tree = new TreeView();
			res.FillTreeView(tree,"t");
			Assert.Equal("n2",tree.Nodes[0].Nodes[0].Text);
			Assert.Equal("",res.GetSetting("s"));
			res.SaveSetting("s","v");
			Assert.True(res.Modified);
			Assert.Equal("v",res.GetSetting("s"));
			// AppResource.Instance is shared by all tests; this selects the pack named
			// htmldesigner.
			AppResource.Instance.AppName = "htmldesigner";
			Assert.Equal(13,AppResource.Instance.GetToolBarsElement("main").ChildNodes.Count);
		}

		[Fact]
		public void DesignFileRoundTripKeepsEveryProperty()
		{
			DesignHtmlDocument doc = new DesignHtmlDocument();
			doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"htmldemo.xml"));
			PropertyListItemCollection list = new PropertyListItemCollection();
			Find(doc,"cmdSubmit").SaveProperties(list);
			list["enable"].SetValue(null,false);
			list["textcolor"].SetValue(null,Color.FromArgb(12,34,56));
			list["backcolor"].SetValue(null,Color.Red);
			list["font"].SetValue(null,new Font(FontFamily.GenericSerif,14,FontStyle.Bold));
			Find(doc,"cmdSubmit").LoadProperties(list);
			DesignHtmlTextbox text = (DesignHtmlTextbox)Find(doc,"txtName");
			text.Readonly = true;
			list = new PropertyListItemCollection();
			text.SaveProperties(list);
			list["mulitiline"].SetValue(null,true);
			text.LoadProperties(list);
			((DesignHtmlLinkLabel)Find(doc,"lnkHelp")).ClassName = "nav";
			string strFile = Path.GetTempFileName();
			// Saving, loading and saving again must give identical text, so loading loses or
			// changes nothing that was written.
			doc.Save(strFile);
			string strFirst = File.ReadAllText(strFile);
			doc.Load(strFile);
			doc.Save(strFile);
			Assert.Equal(strFirst,File.ReadAllText(strFile));
			// textcolor is written as hex RGB: 12, 34 and 56 become 0C, 22 and 38. A named color
			// such as Red keeps its name.
			foreach(string strPart in new string[]{"enable=\"False\"","textcolor=\"#0C2238\"","backcolor=\"Red\"","Bold","checked=\"True\"",
				"mulitiline=\"True\"","readonly=\"True\"","passwordstyle=\"True\"","<item value=\"sh\">上海</item>","href=\"help.htm\"","target=\"_blank\"","classname=\"nav\""})
				Assert.Contains(strPart,strFirst);
			// The saved text shows only the Bold style, so the font size is read from the private
			// myFont field of the loaded cmdSubmit.
			Assert.Equal(new Font(FontFamily.GenericSerif,14,FontStyle.Bold).Size,((Font)typeof(DesignTextControl).GetField("myFont",BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Find(doc,"cmdSubmit"))).Size);

			// A file without passwordstyle keeps the text box's current value.
			XmlDocument xml = new XmlDocument();
			xml.LoadXml("<htmltextbox id='t' />");
			DesignHtmlTextbox password = (DesignHtmlTextbox)Find(doc,"txtPassword");
			password.LoadProperties(new XMLPropertyPackage(xml.DocumentElement));
			list = new PropertyListItemCollection();
			password.SaveProperties(list);
			Assert.True((bool)list["passwordstyle"].Value);
			// The text attribute is absent too, and strings have no default, so the text becomes
			// null.
			Assert.Null(list["text"].Value);
		}

		[Fact]
		public void LineFormGroupsRowsAndWritesBlanks()
		{
			DesignHtmlDocument doc = new DesignHtmlDocument();
			foreach(Rectangle rect in new Rectangle[]{new Rectangle(50,50,40,22),new Rectangle(0,44,20,22),new Rectangle(0,0,30,22)})
			{
				DesignElement element = doc.CreateElement("htmlbutton");
				element.Bounds = rect;
				doc.Items.Add(element);
			}
			doc.ForXSLTFlag = true;
			XmlDocument xml = new XmlDocument();
			xml.AppendChild(xml.CreateElement(doc.TagName));
			doc.ToXML(xml.DocumentElement);
			// Tops 44 and 50 share a line while the top-0 button stands alone, and a blank is
			// written in the gap between x 20 and x 50.
			Assert.Equal("<line><htmlbutton left=\"0\" top=\"0\" width=\"30\" height=\"22\" /></line>" +
				"<line><htmlbutton left=\"0\" top=\"44\" width=\"20\" height=\"22\" /><blank width=\"3\" />" +
				"<htmlbutton left=\"50\" top=\"50\" width=\"40\" height=\"22\" /></line>",xml.DocumentElement.InnerXml);
		}

		[Fact]
		public void PropertyListEditChangesElementAndOffersTargets()
		{
			DesignHtmlDocument doc = new DesignHtmlDocument();
			DesignHtmlLinkLabel link = (DesignHtmlLinkLabel)doc.CreateElement("htmllinklabel");
			PropertyListItemCollection list = new PropertyListItemCollection();
			link.SaveProperties(list);
			Assert.Equal(DesignHtmlLinkLabel.TargetList,list["target"].ListItems);
			System.ComponentModel.TypeConverter converter = list["target"].Converter;
			Assert.Equal("_top",converter.GetStandardValues(null)[5]);
			Assert.False(converter.GetStandardValuesExclusive());
			// TypeDescriptor goes through the collection's GetProperties, so the grid sees the
			// very items that SaveProperties wrote.
			Assert.Same(list["target"],System.ComponentModel.TypeDescriptor.GetProperties(list)["target"]);
			list["target"].SetValue(list,"_top");
			list["text"].SetValue(list,"Home");
			link.LoadProperties(list);
			Assert.Equal("_top",link.Target);
			Assert.Equal("Home",link.Text);
		}

		[Fact]
		public void CreateCodeRunsTemplateAndLeavesNormalForm()
		{
			using(TestDesigner form = new TestDesigner())
			{
				form.CreateCode(1);
				Assert.True(form.CanSaveCode);
				foreach(string strPart in new string[]{"<form","<input type=\"password\" id=\"txtPassword\" name=\"password\"",
					"<option value=\"sh\">上海</option>","<a href=\"help.htm\" id=\"lnkHelp\" target=\"_blank\">帮助</a>","checked","onclick=\"return true;\""})
					Assert.Contains(strPart,form.Code);
				// The flag used for generation is reset afterwards, so the document is left in its
				// normal form.
				Assert.False(form.Document.ForXSLTFlag);
				form.CreateCode(0);
				Assert.Contains("<designhtmldocument>",form.Code);
				Assert.DoesNotContain("<line>",form.Code);
			}
		}

		[Fact]
		public void CreateCodeShowsErrorOfBrokenTemplate()
		{
			string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"html_broken.xml");
			// A value-of without its required select attribute makes the stylesheet invalid.
			File.WriteAllText(strFile,"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:template match='/'><xsl:value-of/></xsl:template></xsl:stylesheet>");
			try
			{
				using(TestDesigner form = new TestDesigner())
				{
					form.CreateCode(1);
					// The failure disables saving, leaves some text in the code box and still
					// resets the flag.
					Assert.False(form.CanSaveCode);
					Assert.NotEqual("",form.Code);
					Assert.False(form.Document.ForXSLTFlag);
				}
			}
			finally
			{
				// Deleted even when an assert fails, so the broken file does not stay in the
				// output folder for later tests.
				File.Delete(strFile);
			}
		}
	}
}
