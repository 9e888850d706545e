/*
 * Base classes that paint text-bearing form elements on the design surface. CustomDraw paints in a
 * fixed order: the background fill, then the text, then the border, so the border lies over the
 * filled area. The button, label, text box, combo box and check box bases choose a border style in
 * their constructors, or override CustomDraw to change the text shown or to add a drop button or
 * check mark. All of them reuse the same three helpers. The font is taken from the owner document
 * when the element is attached, and until then myFont stays null.
 */
using System.Drawing;
using System.Windows.Forms;
using PellaZoCommon;

namespace PellaZoDom.ControlBase
{
	/// <summary>
	/// An element that shows a text in its font and colours, with a background and a border.
	/// </summary>
	public abstract class DesignTextControl : DesignRectangleElement
	{
		protected string strText = null;
		protected Color intTextColor = SystemColors.ControlText;
		protected Color intBackColor = SystemColors.Window;
		protected StringAlignment intAlign = StringAlignment.Near;
		protected Font myFont = null;
		protected bool bolEnable = true;
		protected bool bolMultiline = false;
		protected BorderStyle intBorderStyle = BorderStyle.None;

		/// <summary>
		/// A new element takes the document's default font.
		/// </summary>
		public override DesignDocument OwnerDocument
		{
			get{return myOwnerDocument;}
			set
			{
				myOwnerDocument = value;
				// Only a font not yet set is replaced, so a font assigned before the element is
				// attached is kept.
				if(myFont == null)
					myFont = value.DefaultFont;
			}
		}
		public string Text{get{return strText;}set{strText = value;}}
		protected Color TextColor{get{return intTextColor;}}
		/// <summary>
		/// Disabled text is drawn by ControlPaint.DrawStringDisabled based on this colour, which is
		/// the background colour.
		/// </summary>
		protected Color DisableColor{get{return intBackColor;}}
		protected virtual bool RaiseBorder{get{return true;}}

		protected void DrawBackGround(DesignPaintEventArgs e)
		{
			using(SolidBrush brush = new SolidBrush(intBackColor))
				e.Graphics.FillRectangle(brush,e.ViewBounds);
		}
		protected void DrawBorder(DesignPaintEventArgs e)
		{
			if(intBorderStyle == BorderStyle.Fixed3D)
				DrawUtil.DrawBorder3D(e.Graphics,e.ViewBounds,RaiseBorder);
			else if(intBorderStyle == BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(e.Graphics,e.ViewBounds,TextColor,ButtonBorderStyle.Solid);
		}
		/// <summary>
		/// Draws the text aligned by intAlign, greyed when the element is not enabled.
		/// </summary>
		protected void DrawText(DesignPaintEventArgs e,string vText,Rectangle vBounds)
		{
			using(StringFormat strFormat = new StringFormat())
			{
				strFormat.Alignment = intAlign;
				// Single-line text is centred vertically and kept on one line, while multiline
				// text starts at the top and wraps.
				strFormat.LineAlignment = bolMultiline ? StringAlignment.Near : StringAlignment.Center;
				if(!bolMultiline)
					strFormat.FormatFlags = StringFormatFlags.NoWrap;
				using(SolidBrush brush = new SolidBrush(TextColor))
				{
					if(bolEnable)
						e.Graphics.DrawString(vText,myFont,brush,vBounds,strFormat);
					else
						ControlPaint.DrawStringDisabled(e.Graphics,vText,myFont,DisableColor,vBounds,strFormat);
				}
			}
		}
		protected override void CustomDraw(DesignPaintEventArgs e)
		{
			DrawBackGround(e);
			DrawText(e,strText,e.ViewBounds);
			DrawBorder(e);
		}
	}
	public abstract class DesignButtonBase : DesignTextControl
	{
		public DesignButtonBase()
		{
			intBorderStyle = BorderStyle.Fixed3D;
		}
	}
	public abstract class DesignLabelControlBase : DesignTextControl
	{
		protected bool bolAutoSize = false;
		/// <summary>
		/// With bolAutoSize, the label takes the size of its text.
		/// </summary>
		public override void Resize()
		{
			if(bolAutoSize)
				myBounds.Size = TextRenderer.MeasureText(strText,myFont);
		}
	}
	public abstract class DesignTextBoxBase : DesignTextControl
	{
		protected bool bolPasswordStyle = false;
		public DesignTextBoxBase()
		{
			intBorderStyle = BorderStyle.Fixed3D;
		}
		/// <summary>
		/// Text boxes, and the combo boxes built on them, draw a sunken 3D border instead of a
		/// raised one.
		/// </summary>
		protected override bool RaiseBorder{get{return false;}}
		protected override void CustomDraw(DesignPaintEventArgs e)
		{
			DrawBackGround(e);
			// A password box shows one '*' for each character; a null text skips the masking and
			// is passed through unchanged.
			DrawText(e,bolPasswordStyle && strText != null ? new string('*',strText.Length) : strText,e.ViewBounds);
			DrawBorder(e);
		}
	}
	public abstract class DesignComboBoxBase : DesignTextBoxBase
	{
		protected ValueTextCollection myListItems = new ValueTextCollection();
		protected override void CustomDraw(DesignPaintEventArgs e)
		{
			base.CustomDraw(e);
			// The drop button is 16 pixels wide, inset 2 pixels from the right edge and 2 from the
			// top and bottom. For bounds 100×22 at (0,0) it spans x 82–98 and y 2–20.
			Rectangle bounds = new Rectangle(e.ViewBounds.Right - 18,e.ViewBounds.Top + 2,16,e.ViewBounds.Height - 4);
			ControlPaint.DrawComboButton(e.Graphics,bounds,bolEnable ? ButtonState.Normal : ButtonState.Inactive);
		}
	}
	public abstract class DesignCheckBoxBase : DesignTextControl
	{
		protected bool bolChecked = false;
		protected bool bolLeftBox = true;
		/// <summary>
		/// True for a square check box, false for a round radio mark.
		/// </summary>
		public abstract bool CheckBoxStyle{get;}
		protected override void CustomDraw(DesignPaintEventArgs e)
		{
			DrawBackGround(e);
			Rectangle rect = e.ViewBounds;
			// A 13-pixel box sits 2 pixels in from the left, or 15 in from the right, and is
			// centred vertically. For example, a height of 22 gives a top offset of (22-13)/2 = 4
			// by integer division.
			Rectangle box = new Rectangle(bolLeftBox ? rect.Left + 2 : rect.Right - 15,rect.Top + (rect.Height - 13) / 2,13,13);
			// Inactive is OR'ed in when the element is disabled; the 0 alternative leaves the
			// checked or normal state unchanged.
			ButtonState state = (bolChecked ? ButtonState.Checked : ButtonState.Normal) | (bolEnable ? 0 : ButtonState.Inactive);
			if(CheckBoxStyle)
				ControlPaint.DrawCheckBox(e.Graphics,box,state);
			else
				ControlPaint.DrawRadioButton(e.Graphics,box,state);
			// The text area gives up 18 pixels for the box and its gap, taken from the left when
			// the box is on the left and otherwise from the right.
			rect.Width -= 18;
			if(bolLeftBox)
				rect.X += 18;
			DrawText(e,strText,rect);
			DrawBorder(e);
		}
	}
}
