using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PellaZoDom
{
	/// <summary>
	/// The root of a design: makes its elements by tag name, writes and reads them as XML, and
	/// keeps the state of the designer (grid, create mode, drag-move).
	/// </summary>
	public abstract class DesignDocument : DesignElementContainer
	{
		public DesignDocument()
		{
			myOwnerDocument = this;
		}
		public abstract bool CanCreateElement(DesignElementContainer vParent,string vTagName);
		public abstract Color DefaultBackColor{get;}
		public Font DefaultFont{get{return Control.DefaultFont;}}
		public abstract int GetImageIndex(DesignElement element);
		/// <summary>
		/// Returns null for a tag name the document does not know.
		/// </summary>
		public abstract DesignElement CreateElement(string vTagName);

		/// <summary>
		/// Set, the document writes its line form for XSLT; the transform turns it off again.
		/// </summary>
		public bool ForXSLTFlag{get{return bolForXSLTFlag;}set{bolForXSLTFlag = value;}}
		public bool AlignPositionToGrid{get{return bolAlignPositionToGrid;}set{bolAlignPositionToGrid = value;}}
		public bool MouseDragMove{get{return bolMouseDragMove;}set{bolMouseDragMove = value;}}
		private bool bolForXSLTFlag = false;
		private bool bolAlignPositionToGrid = false;
		private bool bolMouseDragMove = false;
		protected DesignGrid myGrid = new DesignGrid(1,1);

		public Point AlignPoint(Point p)
		{
			if(AlignPositionToGrid)
				return new Point(
					(p.X + myGrid.GridWidth / 2) / myGrid.GridWidth * myGrid.GridWidth,
					(p.Y + myGrid.GridHeight / 2) / myGrid.GridHeight * myGrid.GridHeight);
			return p;
		}

		public XMLPropertyPackage CreateXMLPropertyPackage(XmlElement vElement)
		{
			return new XMLPropertyPackage(vElement);
		}
		public virtual void AfterWriteXMLProperty(XmlElement vElement,DesignElement element)
		{
		}
		/// <summary>
		/// The normal form: one child per element, named by its TagName.
		/// </summary>
		public override bool ToXML(XmlElement RootElement)
		{
			base.ToXML(RootElement);
			foreach(DesignElement element in Items)
			{
				XmlElement elChild = RootElement.OwnerDocument.CreateElement(element.TagName);
				RootElement.AppendChild(elChild);
				element.ToXML(elChild);
			}
			return true;
		}
		public XmlDocument ToXMLDocument()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement(TagName));
			ToXML(doc.DocumentElement);
			return doc;
		}
		public void Save(string vFileName)
		{
			ToXMLDocument().Save(vFileName);
		}
		public void Load(string vFileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(vFileName);
			Items.Clear();
			LoadProperties(CreateXMLPropertyPackage(doc.DocumentElement));
			foreach(XmlNode node in doc.DocumentElement.ChildNodes)
			{
				DesignElement element = node is XmlElement ? CreateElement(node.Name) : null;
				if(element != null)
				{
					element.LoadProperties(CreateXMLPropertyPackage((XmlElement)node));
					Items.Add(element);
				}
			}
		}

		public void BeginCreateElement(string vTagName)
		{
			BeginCreateElement(vTagName,this,Windows32.ReversibleShapeStyle.Frame);
		}
		public void BeginCreateElement(string vTagName,DesignElementContainer vParent,Windows32.ReversibleShapeStyle vStyle)
		{
			strCreateTagName = vTagName;
			myCreateParent = vParent;
			intCreateStyle = vStyle;
		}
		public void EndCreateElement()
		{
			strCreateTagName = null;
		}
		/// <summary>
		/// The tag name of the element to create on the next drag, or null outside create mode.
		/// </summary>
		public string CreateTagName{get{return strCreateTagName;}}
		public DesignElementContainer CreateParent{get{return myCreateParent;}}
		public Windows32.ReversibleShapeStyle CreateStyle{get{return intCreateStyle;}}
		private string strCreateTagName = null;
		private DesignElementContainer myCreateParent = null;
		private Windows32.ReversibleShapeStyle intCreateStyle = Windows32.ReversibleShapeStyle.Frame;
	}
}
