/*
 * Defines the base design element, with its ID, bounds and tag name, plus the small types the
 * designer passes around: a grid size, paint arguments, a cancellable label-edit argument and the
 * rubber-band style. Persistence goes through IPropertyPackage. ToXML wraps the target XML element
 * in the owner document's package, calls SaveProperties, and then lets the document post-process
 * the written element. Because ToXML uses myOwnerDocument, that field must be set before writing.
 * Draw is the public entry point and forwards to CustomDraw, which subclasses override.
 */
using System.Drawing;
using System.Xml;
using PellaZoProperty;

namespace PellaZoDom
{
	/// <summary>
	/// An element of a design document: its ID, bounds and properties, drawn by CustomDraw.
	/// </summary>
	public abstract class DesignElement
	{
		protected string strID;
		protected DesignDocument myOwnerDocument;
		protected Rectangle myBounds;

		public virtual DesignDocument OwnerDocument{get{return myOwnerDocument;}set{myOwnerDocument = value;}}
		public string ID{get{return strID;}set{strID = value;}}
		public Rectangle Bounds{get{return myBounds;}set{myBounds = value;}}
		public int Left{get{return myBounds.Left;}}
		public int Top{get{return myBounds.Top;}}
		public int Width{get{return myBounds.Width;}}
		public int Height{get{return myBounds.Height;}}
		public abstract string TagName{get;}

		public virtual bool SaveProperties(IPropertyPackage Saver)
		{
			return true;
		}
		public virtual bool LoadProperties(IPropertyPackage Loader)
		{
			return true;
		}
		/// <summary>
		/// Writes the properties into the element given, which is named by TagName.
		/// </summary>
		public virtual bool ToXML(XmlElement vElement)
		{
			// The document hook runs after the properties are written, so it sees the finished
			// attributes of the element.
			SaveProperties(myOwnerDocument.CreateXMLPropertyPackage(vElement));
			myOwnerDocument.AfterWriteXMLProperty(vElement,this);
			return true;
		}
		public void WriteBounds(IPropertyPackage Saver)
		{
			// Each bound is written as current-culture integer text under the same four keys that
			// ReadBounds reads back.
			Saver.SetString("left",myBounds.Left.ToString());
			Saver.SetString("top",myBounds.Top.ToString());
			Saver.SetString("width",myBounds.Width.ToString());
			Saver.SetString("height",myBounds.Height.ToString());
		}
		/// <summary>
		/// Convert.ToInt32 turns null into 0 but throws a FormatException for text that is not an
		/// integer.
		/// </summary>
		public void ReadBounds(IPropertyPackage Loader)
		{
			// A missing value reads as 0.
			myBounds = new Rectangle(
				System.Convert.ToInt32(Loader.GetString("left")),
				System.Convert.ToInt32(Loader.GetString("top")),
				System.Convert.ToInt32(Loader.GetString("width")),
				System.Convert.ToInt32(Loader.GetString("height")));
		}
		public virtual void Resize()
		{
		}
		public virtual void BeginLabelEdit(LabelEditArgs e)
		{
		}
		public void Draw(DesignPaintEventArgs e)
		{
			// The design surface calls this single entry point; subclasses change drawing by
			// overriding CustomDraw, not this method.
			CustomDraw(e);
		}
		protected virtual void CustomDraw(DesignPaintEventArgs e)
		{
		}
	}
	public abstract class DesignRectangleElement : DesignElement
	{
	}
	public abstract class DesignElementContainer : DesignElement
	{
		/// <summary>
		/// Holds direct children only; DesignDocument writes, reads and clears exactly this list.
		/// </summary>
		public System.Collections.ArrayList Items{get{return myItems;}}
		private System.Collections.ArrayList myItems = new System.Collections.ArrayList();
	}
	public class DesignGrid
	{
		public DesignGrid(int vGridWidth,int vGridHeight)
		{
			intGridWidth = vGridWidth;
			intGridHeight = vGridHeight;
		}
		public int GridWidth{get{return intGridWidth;}}
		public int GridHeight{get{return intGridHeight;}}
		private int intGridWidth;
		private int intGridHeight;
	}
	public class DesignPaintEventArgs
	{
		public DesignPaintEventArgs(Graphics vGraphics,Rectangle vViewBounds)
		{
			myGraphics = vGraphics;
			myViewBounds = vViewBounds;
		}
		public Graphics Graphics{get{return myGraphics;}}
		public Rectangle ViewBounds{get{return myViewBounds;}}
		private Graphics myGraphics;
		private Rectangle myViewBounds;
	}
	public class LabelEditArgs
	{
		public bool Cancel{get{return bolCancel;}set{bolCancel = value;}}
		private bool bolCancel = false;
	}
	public class Windows32
	{
		/// <summary>
		/// The rubber band drawn while an element is created: a frame, or a line for a link.
		/// </summary>
		public enum ReversibleShapeStyle
		{
			Frame,
			Link
		}
	}
}
