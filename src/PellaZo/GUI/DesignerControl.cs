/*
 * Hosts a design document on a double-buffered control and turns mouse input into designer
 * actions. A press either starts a create drag, when the document has a pending tag name, or
 * hit-tests the top-level items to select one. Mouse moves then update the rubber band or drag the
 * selection, and the release creates the element or reports the move. Painting draws each element
 * in its own bounds, then the selection outline and any rubber band. A double-click opens a child
 * TextBox over a text element, which a mouse press, Enter or Escape closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PellaZoDom;
using PellaZoDom.ControlBase;

namespace PellaZoGUI
{
	/// <summary>
	/// The design surface: paints the document and takes the mouse to create, select and move
	/// elements, and a double-click to edit a caption in place.
	/// </summary>
	public class DesignerControl : Control
	{
		public DesignerControl(DesignDocument vDocument)
		{
			myDocument = vDocument;
			this.DoubleBuffered = true;
		}
		/// <summary>
		/// Raised when the user selects, creates, moves or edits an element.
		/// </summary>
		public event EventHandler SelectionChanged;
		public DesignElement SelectedElement
		{
			get{return mySelectedElement;}
			// Setting this property only repaints; SelectionChanged is raised only from the mouse
			// and caption-edit paths.
			set{mySelectedElement = value;Invalidate();}
		}
		/// <summary>
		/// The first entry is the XML source, then each file beside the program matching the
		/// pattern, without its extension.
		/// </summary>
		public void FillTemplateList(ComboBox cbo,string vPattern)
		{
			cbo.Items.Clear();
			cbo.Items.Add("XML source");
			string[] strFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory,vPattern);
			Array.Sort(strFiles);
			foreach(string strFile in strFiles)
				cbo.Items.Add(Path.GetFileNameWithoutExtension(strFile));
			cbo.SelectedIndex = 0;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(myDocument.DefaultBackColor);
			foreach(DesignElement element in myDocument.Items)
				element.Draw(new DesignPaintEventArgs(e.Graphics,element.Bounds));
			if(mySelectedElement != null)
			{
				Rectangle rect = mySelectedElement.Bounds;
				// Inflated by 2 so the outline sits outside the element's own border.
				rect.Inflate(2,2);
				e.Graphics.DrawRectangle(Pens.Blue,rect);
			}
			// The rubber band is drawn only while the button is held in create mode.
			if(bolMouseDown && myDocument.CreateTagName != null)
			{
				if(myDocument.CreateStyle == Windows32.ReversibleShapeStyle.Link)
					e.Graphics.DrawLine(Pens.Black,myDownPoint,myLastPoint);
				else
					e.Graphics.DrawRectangle(Pens.Black,DragBounds);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A press anywhere closes an open caption editor without applying its text.
			EndLabelEdit(false);
			Focus();
			bolMouseDown = true;
			myDownPoint = e.Location;
			myLastPoint = e.Location;
			if(myDocument.CreateTagName == null)
			{
				mySelectedElement = null;
				// Every item is tested without stopping, so the last match in Items wins, which is
				// the one painted on top.
				foreach(DesignElement element in myDocument.Items)
				{
					if(element.Bounds.Contains(e.Location))
						mySelectedElement = element;
				}
				if(mySelectedElement != null)
					myMoveOrigin = mySelectedElement.Bounds.Location;
				OnSelectionChanged();
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(bolMouseDown)
			{
				myLastPoint = e.Location;
				if(myDocument.CreateTagName == null && myDocument.MouseDragMove && mySelectedElement != null)
				{
					Rectangle rect = mySelectedElement.Bounds;
					// The mouse offset from the press point is added to the saved origin, then
					// snapped to the grid. For example, origin (40,40), press (50,50) and mouse
					// (63,58) give (53,48) before alignment.
					rect.Location = myDocument.AlignPoint(new Point(myMoveOrigin.X + e.X - myDownPoint.X,myMoveOrigin.Y + e.Y - myDownPoint.Y));
					mySelectedElement.Bounds = rect;
				}
				Invalidate();
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Ignores a release with no press tracked, as after a double-click has cleared the
			// flag.
			if(!bolMouseDown)
				return;
			bolMouseDown = false;
			myLastPoint = e.Location;
			if(myDocument.CreateTagName != null)
				CreateElement();
			else if(myDocument.MouseDragMove && mySelectedElement != null)
				OnSelectionChanged();
			Invalidate();
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			// Clearing the flag keeps the release that follows the double-click from creating or
			// moving an element.
			bolMouseDown = false;
			if(mySelectedElement is DesignTextControl)
			{
				LabelEditArgs args = new LabelEditArgs();
				// The element may set Cancel on args to refuse the edit before any text box is
				// made.
				mySelectedElement.BeginLabelEdit(args);
				if(args.Cancel)
					return;
				txtLabelEdit = new TextBox();
				txtLabelEdit.Bounds = mySelectedElement.Bounds;
				txtLabelEdit.Text = ((DesignTextControl)mySelectedElement).Text;
				txtLabelEdit.KeyDown += new KeyEventHandler(txtLabelEdit_KeyDown);
				Controls.Add(txtLabelEdit);
				txtLabelEdit.Focus();
			}
		}
		private void txtLabelEdit_KeyDown(object sender,KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
				EndLabelEdit(e.KeyCode == Keys.Enter);
		}
		/// <summary>
		/// Closes the caption editor; with vApply its text becomes the element's text.
		/// </summary>
		private void EndLabelEdit(bool vApply)
		{
			if(txtLabelEdit == null)
				return;
			if(vApply)
			{
				((DesignTextControl)mySelectedElement).Text = txtLabelEdit.Text;
				// The new text can change the bounds of an auto-sized label.
				mySelectedElement.Resize();
				OnSelectionChanged();
			}
			// The editor is removed and disposed, and null marks that no edit is open, so the next
			// double-click starts a fresh one.
			Controls.Remove(txtLabelEdit);
			txtLabelEdit.Dispose();
			txtLabelEdit = null;
			Invalidate();
		}
		/// <summary>
		/// Makes the element of create mode over the dragged rectangle (a default size for a
		/// click), with a unique ID that is also its text, and ends create mode.
		/// </summary>
		private void CreateElement()
		{
			string strTagName = myDocument.CreateTagName;
			DesignElementContainer container = myDocument.CreateParent;
			// Create mode ends before any check, so a refused or unknown tag name also leaves
			// create mode.
			myDocument.EndCreateElement();
			if(!myDocument.CanCreateElement(container,strTagName))
				return;
			DesignElement element = myDocument.CreateElement(strTagName);
			if(element == null)
				return;
			Rectangle rect = DragBounds;
			// A drag smaller than 5 pixels in both directions counts as a click and gets 100×22 at
			// the press point; only the location is snapped to the grid.
			if(rect.Width < 5 && rect.Height < 5)
				rect.Size = new Size(100,22);
			rect.Location = myDocument.AlignPoint(rect.Location);
			element.Bounds = rect;
			int intIndex = 1;
			// The ID is the tag name plus the first number not used in the parent; for example,
			// tag x with x1 and x2 present gives x3.
			while(FindElement(container,strTagName + intIndex))
				intIndex++;
			element.ID = strTagName + intIndex;
			if(element is DesignTextControl)
				((DesignTextControl)element).Text = element.ID;
			element.Resize();
			container.Items.Add(element);
			mySelectedElement = element;
			OnSelectionChanged();
		}
		private bool FindElement(DesignElementContainer container,string vID)
		{
			foreach(DesignElement element in container.Items)
			{
				if(element.ID == vID)
					return true;
			}
			return false;
		}
		private Rectangle DragBounds
		{
			get
			{
				// The rectangle is normalised so that a drag up or to the left still gives a
				// positive width and height.
				return Rectangle.FromLTRB(Math.Min(myDownPoint.X,myLastPoint.X),Math.Min(myDownPoint.Y,myLastPoint.Y),
					Math.Max(myDownPoint.X,myLastPoint.X),Math.Max(myDownPoint.Y,myLastPoint.Y));
			}
		}
		private void OnSelectionChanged()
		{
			Invalidate();
			if(SelectionChanged != null)
				SelectionChanged(this,EventArgs.Empty);
		}
		private DesignDocument myDocument;
		private DesignElement mySelectedElement = null;
		private bool bolMouseDown = false;
		private Point myDownPoint;
		private Point myLastPoint;
		private Point myMoveOrigin;
		private TextBox txtLabelEdit = null;
	}
}
