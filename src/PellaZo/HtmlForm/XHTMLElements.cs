/*
 * Defines the design-time HTML form elements and the document that creates and exports them. Each
 * element writes its state to an IPropertyPackage in SaveProperties and reads it back in
 * LoadProperties. Both sides use the same keys and the same default values, so a key or default
 * changed in one method must also change in the other. The document maps tag names to element
 * classes in CreateElement, matching the TagName each class returns, and sets itself as each new
 * element's owner. For XSLT export, ToXML groups child rectangles into grid lines and writes each
 * element's XML inside them.
 */
using PellaZoDom;
using PellaZoDom.ControlBase;
using PellaZoProperty;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using PellaZoCommon;

namespace PellaZo.HtmlForm
{
	/// <summary>
	/// Button element. Its name, class name, value and click script live in the fields below, and
	/// bounds, text, colors, font and enable state come from the base class.
	/// </summary>
	public class DesignHtmlButton : DesignButtonBase
	{
		/// <summary>
		/// New buttons start with no name, class, value or click script, use the system control
		/// colors, and center their text.
		/// </summary>
		public DesignHtmlButton()
		{
			strName=null;
			strClassName = null;
			strValue=null;
			strOnClickContent=null;

			intTextColor = SystemColors.ControlText;
			intBackColor = SystemColors.Control;
			intAlign = StringAlignment.Center;
		}
		/// <summary>
		/// Writes the bounds first, then each property under a fixed key. The color, font and
		/// enable calls also pass a default: the system control colors, the owner document's
		/// default font, and enabled. LoadProperties passes the same defaults back. myOwnerDocument
		/// must already be set, since the default font is read from it.
		/// </summary>
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("name",strName);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Control);
			Saver.SetString("text",this.strText);
			Saver.SetString("onclickcontent",strOnClickContent);
			Saver.SetString("value",strValue);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			return true;
		}
		/// <summary>
		/// Reads the keys written by SaveProperties. The read order differs from the write order,
		/// which is fine because each value is looked up by key.
		/// </summary>
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			strName = Loader.GetString("name");
			this.strText = Loader.GetString("text");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Control);
			strValue = Loader.GetString("value");
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			strOnClickContent = Loader.GetString("onclickcontent");
			bolEnable = Loader.GetBoolean("enable",true);
			return true;
		}
		public string Name{get{return strName;}set{strName = value;}}
		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string Value{get{return strValue;}set{strValue = value;}}
		public string OnClickContent{get{return strOnClickContent;}set{strOnClickContent=value;}}
		/// <summary>
		/// Must match the "htmlbutton" case in DesignHtmlDocument.CreateElement so that saved
		/// buttons can be recreated.
		/// </summary>
		public override string TagName{get{return "htmlbutton";}}
		protected string strName;
		protected string strClassName;
		protected string strValue;
		protected string strOnClickContent;
	}
	/// <summary>
	/// Checkbox element. It shares DesignCheckBoxBase with DesignHtmlRadio and differs from it
	/// through CheckBoxStyle and the extra leftbox flag.
	/// </summary>
	public class DesignHtmlCheckbox : DesignCheckBoxBase
	{
		public DesignHtmlCheckbox()
		{
			strName=null;
			strClassName = null;
			strValue =null;
			intTextColor = SystemColors.ControlText;
			intBackColor = SystemColors.Window;
		}

		/// <summary>
		/// Same layout as the button's save, plus the checked flag (default false) and leftbox
		/// (default true). Here backcolor defaults to the window color, matching the constructor
		/// and LoadProperties.
		/// </summary>
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("name",strName);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Window);
			Saver.SetString("text",this.strText);
			Saver.SetString("value",strValue);
			Saver.SetBoolean("checked",bolChecked,false);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			Saver.SetBoolean("leftbox",bolLeftBox,true);
			return true;
		}
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			strName = Loader.GetString("name");
			this.strText = Loader.GetString("text");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Window);
			strValue = Loader.GetString("value");
			bolChecked = Loader.GetBoolean("checked",false);
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			bolEnable = Loader.GetBoolean("enable",true);
			bolLeftBox = Loader.GetBoolean("leftbox",true);
			return true;
		}
		public string Name{get{return strName;}set{strName = value;}}
		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string Value{get{return strValue;}set{strValue = value;}}
		public override string TagName{get{return "htmlcheckbox";}}
		/// <summary>
		/// Returns true here, where DesignHtmlRadio returns false, which is how the shared base
		/// class tells the two apart.
		/// </summary>
		public override bool CheckBoxStyle 
		{
			get {return true;}
		}

		protected string strName;
		protected string strClassName;
		protected string strValue;
	}
	/// <summary>
	/// Root document of the HTML form designer; it creates this file's element classes by tag and
	/// picks their image indexes.
	/// </summary>
	public class DesignHtmlDocument:DesignDocument
	{
		/// <summary>
		/// Replaces the grid with DesignGrid(10,22); ToXML later reads GridWidth and GridHeight
		/// from this grid.
		/// </summary>
		public DesignHtmlDocument():base()
		{
			myGrid = new DesignGrid(10,22);
		}
		public override string TagName{get{return "designhtmldocument";}}
		/// <summary>
		/// Accepts every tag for every parent, but CreateElement still returns null for tags
		/// outside its switch, so callers must handle null.
		/// </summary>
		public override bool CanCreateElement(DesignElementContainer vParent, string vTagName) 
		{
			return true;
		}
		public override Color DefaultBackColor{get{return SystemColors.Window;}}
		/// <summary>
		/// Maps each element class to a fixed index in the designer's image list; a
		/// DesignHtmlSelect, for example, gets 6. Any element not listed here gets -1.
		/// </summary>
		public override int GetImageIndex(DesignElement element)
		{
			if(element is DesignHtmlDocument)
				return 0;
			else if(element is DesignHtmlLabel)
				return 1;
			else if(element is DesignHtmlButton)
				return 2;
			else if(element is DesignHtmlTextbox)
				return 3;
			else if(element is DesignHtmlCheckbox)
				return 4;
			else if(element is DesignHtmlRadio)
				return 5;
			else if(element is DesignHtmlSelect)
				return 6;
			else if(element is DesignHtmlLinkLabel)
				return 7;
			else if(element is DesignHtmlInputFile)
				return 8;
			else
				return -1;
		}
		/// <summary>
		/// Builds a new element for a tag name as returned by each class's TagName. An unknown tag
		/// leaves element null, and null is returned without an owner being set. The owner must be
		/// set before the element's SaveProperties or LoadProperties runs, because both read the
		/// default font from it.
		/// </summary>
		public override DesignElement CreateElement(string vTagName)
		{
			DesignElement element =null;
			switch(vTagName)
			{
				case "htmlbutton":
					element = new DesignHtmlButton();
					break;
				case "htmlcheckbox":
					element = new DesignHtmlCheckbox();
					break;
				case "htmllabel":
					element = new DesignHtmlLabel();
					break;
				case "htmlradio":
					element = new DesignHtmlRadio();
					break;
				case "htmlselect":
					element = new DesignHtmlSelect();
					break;
				case "htmllinklabel":
					element = new DesignHtmlLinkLabel();
					break;
				case "htmltextbox":
					element = new DesignHtmlTextbox();
					break;
				case "htmlinputfile":
					element = new DesignHtmlInputFile();
					break;
			}
			if(element!=null)element.OwnerDocument = this;
			return element;
		}
		/// <summary>
		/// With ForXSLTFlag unset, this defers entirely to the base export. With it set, the
		/// document's own properties are written onto RootElement, and only DesignRectangleElement
		/// children are passed to FlowLayoutConvert with their bounds. Each resulting line becomes
		/// a &lt;line&gt; element. Its children, in order, are either a &lt;blank&gt; carrying the
		/// gap's grid width or an element named by the child's TagName and filled by that child's
		/// own ToXML.
		/// </summary>
		public override bool ToXML(XmlElement RootElement)
		{
			XmlDocument doc = RootElement.OwnerDocument;
			if(this.ForXSLTFlag)
			{
				XMLPropertyPackage propertyPackage = this.myOwnerDocument.CreateXMLPropertyPackage(RootElement);
				this.SaveProperties(propertyPackage);
				this.AfterWriteXMLProperty(RootElement,this);
				// The grid size is copied in before Refresh builds the lines.
				FlowLayoutConvert flowLayout  = new FlowLayoutConvert();
				flowLayout.GridWidth = myGrid.GridWidth;
				flowLayout.GridHeight = myGrid.GridHeight;
				foreach(DesignElement element in Items)
				{
					if(element is DesignRectangleElement)
						flowLayout.Elements.AddElement(element,element.Left,element.Top,element.Width,element.Height);
				}
				// Refresh runs after every element has been added; Lines is read only after it.
				flowLayout.Refresh();
				foreach(FlowLayoutConvert.ElementCollection line in flowLayout.Lines)
				{
					XmlElement elLine = doc.CreateElement("line");
					RootElement.AppendChild(elLine);
					foreach(FlowLayoutConvert.Element element in line)
					{
						XmlElement eltemp = null;
						// A null Value marks an empty gap in the line rather than an element.
						if(element.Value == null)
						{
							eltemp = doc.CreateElement("blank");
							elLine.AppendChild(eltemp);
							eltemp.SetAttribute("width",element.GridWidth.ToString());
						}
						else
						{
							// Value holds the object passed to AddElement above, so it is cast
							// back to DesignElement.
							DesignElement designElement = (DesignElement)element.Value;
							eltemp = doc.CreateElement(designElement.TagName);
							elLine.AppendChild(eltemp);
							// The child XML element is appended first, then each child writes its
							// own properties into it.
							designElement.ToXML(eltemp);
						}
					}
				}
				return true;
			}
			return base.ToXML(RootElement);
		}
	}
	/// <summary>
	/// File upload input element. It has no text of its own: it draws its ID in the field and a
	/// fixed button on the right, and it stores a name, class name and change script.
	/// </summary>
	public class DesignHtmlInputFile : DesignTextControl
	{
		/// <summary>
		/// Single line, with a sunken 3D border and the window background.
		/// </summary>
		public DesignHtmlInputFile()
		{
			intBackColor = SystemColors.Window;
			bolMultiline = false;
			intBorderStyle = BorderStyle.Fixed3D;
		}
		/// <summary>
		/// Unlike the other inputs, it writes no text or value key; the remaining keys and defaults
		/// mirror LoadProperties.
		/// </summary>
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("name",strName);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Window);
			Saver.SetString("onchangecontent",strOnChangeContent);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			return true;
		}
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			strName = Loader.GetString("name");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Window);
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			strOnChangeContent = Loader.GetString("onchangecontent");
			bolEnable = Loader.GetBoolean("enable",true);
			return true;
		}
		public string Name{get{return strName;}set{strName = value;}}
		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string OnChangeContent{get{return strOnChangeContent;}set{strOnChangeContent = value;}}
		public override string TagName{get{return "htmlinputfile";}}
		/// <summary>
		/// Only the height is recomputed, from the font, and the width stays as set. A font 12.5
		/// pixels high truncates to 12 and gives a height of 18.
		/// </summary>
		public override void Resize() 
		{
			this.myBounds.Height = ((int)this.myFont.GetHeight())+6;
		}
		protected override bool RaiseBorder
		{
			get	{return false;}
		}
		/// <summary>
		/// Cancelling here means in-place label editing never starts for this element.
		/// </summary>
		public override void BeginLabelEdit(LabelEditArgs e) 
		{
			e.Cancel = true;
		}
		/// <summary>
		/// Paints the background, then the element ID as the field text (grayed when disabled),
		/// then the border. Last comes a 60-pixel strip at the right edge, filled with the control
		/// color, holding a fixed caption and framed in 3D. The strip is painted after DrawBorder,
		/// so it covers the border along that stretch.
		/// </summary>
		protected override void CustomDraw(DesignPaintEventArgs e)
		{
			DrawBackGround(e);
			using(StringFormat strFormat = new StringFormat())
			{
				strFormat.FormatFlags = StringFormatFlags.NoWrap;
				strFormat.Alignment = StringAlignment.Near;
				strFormat.LineAlignment = StringAlignment.Center;
				using(SolidBrush brush= new SolidBrush(TextColor))
				{
					if(this.bolEnable)
						e.Graphics.DrawString(this.strID,this.myFont,brush,e.ViewBounds,strFormat);
					else
						System.Windows.Forms.ControlPaint.DrawStringDisabled(e.Graphics,this.strID,this.myFont,DisableColor,e.ViewBounds,strFormat);
				}
			}
			DrawBorder(e);
			// If the view is narrower than 60 pixels, the strip starts left of the view and spans
			// the whole field.
			Rectangle bounds = new Rectangle(e.ViewBounds.Right - 60,e.ViewBounds.Top,60,e.ViewBounds.Height);
			e.Graphics.FillRectangle(SystemBrushes.Control,bounds);
			using(StringFormat strFormat = new StringFormat())
			{
				strFormat.FormatFlags = StringFormatFlags.NoWrap;
				strFormat.Alignment = StringAlignment.Center;
				strFormat.LineAlignment = StringAlignment.Center;
				if(this.bolEnable)
					e.Graphics.DrawString("浏览...",this.myFont,SystemBrushes.ControlText,bounds,strFormat);
				else
					System.Windows.Forms.ControlPaint.DrawStringDisabled(e.Graphics,"浏览...",this.myFont,DisableColor,bounds,strFormat);
			}
			DrawUtil.DrawBorder3D(e.Graphics,bounds,true);
		}
		protected string strName=null;
		protected string strClassName=null;
		protected string strOnChangeContent=null;
	}
	/// <summary>
	/// Label element with a class name, value and click script. Unlike the inputs it has no name
	/// key, but it saves a multiline flag.
	/// </summary>
	public class DesignHtmlLabel:DesignLabelControlBase
	{
		/// <summary>
		/// Labels auto-size by default and align their text to the near edge.
		/// </summary>
		public DesignHtmlLabel()
		{
			this.strClassName=null;
			this.strValue=null;
			strOnClickContent = null;
			bolAutoSize=true;
			this.intBackColor = SystemColors.Window;
			this.intAlign = StringAlignment.Near;
		}
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Window);
			Saver.SetString("text",this.strText);
			Saver.SetString("onclickcontent",strOnClickContent);
			Saver.SetString("value",strValue);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			Saver.SetBoolean("multiline",bolMultiline,false);
			return true;
		}
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			this.strText = Loader.GetString("text");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Window);
			strValue = Loader.GetString("value");
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			strOnClickContent = Loader.GetString("onclickcontent");
			bolEnable = Loader.GetBoolean("enable",true);
			bolMultiline = Loader.GetBoolean("multiline",false);
			return true;
		}
			
		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string Value{get{return strValue;}set{strValue = value;}}
		public string OnClickContent{get{return strOnClickContent;}set{strOnClickContent=value;}}
		public override string TagName{get{return "htmllabel";}}
		protected string strClassName;
		protected string strValue;
		protected string strOnClickContent;
	}
	/// <summary>
	/// Hyperlink label that stores href, target and class name; by default it is blue on white and
	/// underlined.
	/// </summary>
	public class DesignHtmlLinkLabel:DesignLabelControlBase
	{
		/// <summary>
		/// Choices offered for the target property; SaveProperties attaches them when saving into a
		/// property list.
		/// </summary>
		public static string[] TargetList = new string[]{"_blank","_media","_parent","_search","_self","_top"};
		/// <summary>
		/// One shared font instance is assigned to every new link label and serves as the font
		/// default in both save and load.
		/// </summary>
		public static Font DefaultFont = new Font("宋体",10,FontStyle.Underline);
		public DesignHtmlLinkLabel()
		{
			this.strTarget = null;
			this.strHref=null;
			this.strClassName=null;
			bolAutoSize=true;
			intTextColor = Color.Blue;
			intBackColor = Color.White;
			this.myFont=DefaultFont;
		}
		/// <summary>
		/// Unlike the other elements, each property except bounds and font is read only when the
		/// loader reports it modified. Keys that were not modified keep the element's current
		/// values. The font is always read, with DefaultFont as its default.
		/// </summary>
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			if(Loader.HasModified("id"))
				strID = Loader.GetString("id");
			if(Loader.HasModified("textcolor"))
				this.intTextColor = Loader.GetColor("textcolor",Color.Blue);
			if(Loader.HasModified("backcolor"))
				this.intBackColor = Loader.GetColor("backcolor",Color.White);
			if(Loader.HasModified("href"))
				strHref = Loader.GetString("href");
			if(Loader.HasModified("target"))
				strTarget = Loader.GetString("target");
			if(Loader.HasModified("classname"))
				strClassName = Loader.GetString("classname");
			if(Loader.HasModified("enable"))
				bolEnable = Loader.GetBoolean("enable",true);
			if(Loader.HasModified("text"))
				this.strText = Loader.GetString("text");
			this.myFont = Loader.GetFont("font",DefaultFont);
			return true;
		}
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetColor("textcolor",this.intTextColor,Color.Blue);
			Saver.SetColor("backcolor",this.intBackColor,Color.White);
			Saver.SetString("href",strHref);
			Saver.SetString("target",strTarget);
			Saver.SetString("classname",strClassName);
			Saver.SetBoolean("enable",bolEnable,true);
			Saver.SetFont("font",this.myFont,DefaultFont);
			Saver.SetString("text",this.strText);
			// When saving into a property list, the target row gets TargetList as its choices;
			// other savers skip this step.
			if(Saver is PropertyListItemCollection)
			{
				PropertyListItemCollection collection = (PropertyListItemCollection)Saver;
				collection["target"].ListItems = TargetList;
			}
			return true;
		}
		public override string TagName{get{return "htmllinklabel";}}
		public string Target{get{return strTarget;}set{strTarget = value;}}
		public string Href{get{return strHref;}set{strHref=value;}}
		public string ClassName{get{return strClassName;}set{strClassName=value;}}
		protected string strTarget;
		protected string strHref;
		protected string strClassName;
	}
	/// <summary>
	/// Radio element. It stores the same keys as the checkbox except leftbox, and its CheckBoxStyle
	/// returns false where the checkbox returns true.
	/// </summary>
	public class DesignHtmlRadio:DesignCheckBoxBase
	{
		public DesignHtmlRadio()
		{
			strName=null;
			strClassName = null;
			strValue=null;
			intBackColor = SystemColors.Window;
		}
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("name",strName);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Window);
			Saver.SetString("text",this.strText);
			Saver.SetString("value",strValue);
			Saver.SetBoolean("checked",bolChecked,false);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			return true;
		}
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			strName = Loader.GetString("name");
			this.strText = Loader.GetString("text");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Window);
			strValue = Loader.GetString("value");
			bolChecked = Loader.GetBoolean("checked",false);
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			bolEnable = Loader.GetBoolean("enable",true);
			return true;
		}
		public string Name{get{return strName;}set{strName = value;}}
		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string Value{get{return strValue;}set{strValue = value;}}
		public override string TagName{get{return "htmlradio";}}
		public override bool CheckBoxStyle 
		{
			get {return false;}
		}

		protected string strName=null;
		protected string strClassName=null;
		protected string strValue;
	}
	/// <summary>
	/// Drop-down select element. Besides the common keys, it stores a change script and its list
	/// entries under listitems.
	/// </summary>
	public class DesignHtmlSelect : DesignComboBoxBase
	{
		public DesignHtmlSelect()
		{
			strName=null;
			strClassName = null;
			strValue=null;
			strOnChangeContent=null;
			intBackColor = SystemColors.Window;
		}
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("name",strName);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Window);
			Saver.SetString("text",this.strText);
			Saver.SetString("onchangecontent",strOnChangeContent);
			Saver.SetString("value",strValue);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			// The list entries are written last and read back with GetValueTextCollection, which
			// replaces myListItems as a whole on load.
			Saver.SetValueTextCollection("listitems",myListItems);
			return true;
		}
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			strName = Loader.GetString("name");
			this.strText = Loader.GetString("text");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Window);
			strValue = Loader.GetString("value");
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			strOnChangeContent = Loader.GetString("onchangecontent");
			bolEnable = Loader.GetBoolean("enable",true);
			myListItems = Loader.GetValueTextCollection("listitems");
			return true;
		}
		public string Name{get{return strName;}set{strName = value;}}
		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string Value{get{return strValue;}set{strValue=value;}}
		public string OnChangeContent{get{return strOnChangeContent;}set{strOnChangeContent = value;}}
		public override string TagName{get{return "htmlselect";}}
		protected string strName;
		protected string strClassName;
		protected string strValue;
		protected string strOnChangeContent;
	}
	/// <summary>
	/// Text box element with read-only and password flags on top of the common keys.
	/// </summary>
	public class DesignHtmlTextbox : DesignTextBoxBase
	{
		public DesignHtmlTextbox()
		{
			strName=null;
			bolReadonly = false;
			strClassName = null;
			strValue=null;
			strOnChangeContent=null;
			intBackColor = SystemColors.Window;
		}
		public override bool SaveProperties(IPropertyPackage Saver)
		{
			this.WriteBounds(Saver);
			Saver.SetString("id",strID);
			Saver.SetString("name",strName);
			Saver.SetString("classname",strClassName);
			Saver.SetColor("textcolor",this.intTextColor,SystemColors.ControlText);
			Saver.SetColor("backcolor",this.intBackColor,SystemColors.Window);
			Saver.SetString("text",this.strText);
			Saver.SetString("onchangecontent",strOnChangeContent);
			Saver.SetString("value",strValue);
			Saver.SetFont("font",this.myFont,this.myOwnerDocument.DefaultFont);
			Saver.SetBoolean("enable",bolEnable,true);
			// This key spelling must match the one in LoadProperties, or the multiline flag would
			// not survive a save and reload.
			Saver.SetBoolean("mulitiline",bolMultiline,false);
			Saver.SetBoolean("readonly",bolReadonly,false);
			Saver.SetBoolean("passwordstyle",bolPasswordStyle,false);
			return true;
		}
		public override bool LoadProperties(IPropertyPackage Loader)
		{
			this.ReadBounds(Loader);
			strID = Loader.GetString("id");
			strName = Loader.GetString("name");
			this.strText = Loader.GetString("text");
			strClassName = Loader.GetString("classname");
			this.intTextColor = Loader.GetColor("textcolor",SystemColors.ControlText);
			this.intBackColor = Loader.GetColor("backcolor",SystemColors.Window);
			strValue = Loader.GetString("value");
			this.myFont = Loader.GetFont("font",this.myOwnerDocument.DefaultFont);
			strOnChangeContent = Loader.GetString("onchangecontent");
			bolEnable = Loader.GetBoolean("enable",true);
			bolMultiline = Loader.GetBoolean("mulitiline",false);
			bolReadonly = Loader.GetBoolean("readonly",false);
			// passwordstyle is read only when the loader reports it modified; otherwise the
			// current flag is kept.
			if(Loader.HasModified("passwordstyle"))
				bolPasswordStyle = Loader.GetBoolean("passwordstyle",false);
			return true;
		}
		public string Name{get{return strName;}set{strName = value;}}

		public bool Readonly
		{
			get{return bolReadonly;}
			set
			{
				bolReadonly = value;
			}
		}

		public string ClassName{get{return strClassName;}set{strClassName = value;}}
		public string Value{get{return strValue;}set{strValue = value;}}
		public string OnChangeContent{get{return strOnChangeContent;}set{strOnChangeContent=value;}}
		public override string TagName{get{return "htmltextbox";}}
		protected string strName;
		protected bool bolReadonly;
		protected string strClassName;
		protected string strValue;
		protected string strOnChangeContent;
	}
}
