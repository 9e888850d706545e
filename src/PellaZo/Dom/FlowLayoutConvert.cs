/*
 * Refresh rebuilds Lines from Elements every time it is called, so Elements can be changed and
 * Refresh run again. It first gives each element its grid row, grid column and width in cells. It
 * then sorts a copy of the elements and cuts it into lines by row, filling skipped columns with
 * blanks. GridWidth and GridHeight must be nonzero before Refresh, because both are divisors.
 */
using System;
using System.Collections;

namespace PellaZoDom
{
	/// <summary>
	/// Turns elements placed freely on a grid into lines: the elements whose tops fall in one grid
	/// row form a line, lines in top order, elements in left order, with a blank (Value null) for
	/// each gap. Widths are in grid units.
	/// </summary>
	public class FlowLayoutConvert
	{
		public int GridWidth{get{return intGridWidth;}set{intGridWidth = value;}}
		public int GridHeight{get{return intGridHeight;}set{intGridHeight = value;}}
		public ElementCollection Elements{get{return myElements;}}
		public ArrayList Lines{get{return myLines;}}

		public void Refresh()
		{
			myLines.Clear();
			foreach(Element element in myElements)
			{
				element.intRow = element.intTop / intGridHeight;
				element.intGridLeft = element.intLeft / intGridWidth;
				// The width counts every cell the element touches, rounding the right edge up, and
				// is never below 1. For example, left 25, width 30 and grid 10 give (55+9)/10 - 2
				// = 4.
				element.GridWidth = Math.Max(1,(element.intLeft + element.intWidth + intGridWidth - 1) / intGridWidth - element.intGridLeft);
			}
			ArrayList list = new ArrayList(myElements);
			list.Sort();
			ElementCollection line = null;
			int intPos = 0;
			foreach(Element element in list)
			{
				// Sorting by row makes each row contiguous, so comparing with the last element of
				// the current line is enough to decide when a new line starts.
				if(line == null || element.intRow != ((Element)line[line.Count - 1]).intRow)
				{
					line = new ElementCollection();
					myLines.Add(line);
					intPos = 0;
				}
				// intPos is the first free column. A gap between it and the element's column
				// becomes one blank of that width, while an element that overlaps earlier ones
				// gets no blank.
				if(element.intGridLeft > intPos)
				{
					Element blank = new Element();
					blank.GridWidth = element.intGridLeft - intPos;
					line.Add(blank);
				}
				line.Add(element);
				// Max stops intPos from moving back when an element ends inside an earlier one.
				intPos = Math.Max(intPos,element.intGridLeft + element.GridWidth);
			}
		}
		public class Element : IComparable
		{
			public object Value{get{return myValue;}}
			public int GridWidth{get{return intGridWidth;}set{intGridWidth = value;}}
			public int CompareTo(object obj)
			{
				Element element = (Element)obj;
				// Orders by row first, then by pixel left within a row.
				return intRow != element.intRow ? intRow - element.intRow : intLeft - element.intLeft;
			}
			internal object myValue = null;
			internal int intLeft;
			internal int intTop;
			internal int intWidth;
			internal int intRow;
			internal int intGridLeft;
			private int intGridWidth;
		}
		public class ElementCollection : ArrayList
		{
			public void AddElement(object vValue,int vLeft,int vTop,int vWidth,int vHeight)
			{
				Element element = new Element();
				element.myValue = vValue;
				element.intLeft = vLeft;
				element.intTop = vTop;
				element.intWidth = vWidth;
				Add(element);
			}
		}
		private int intGridWidth = 1;
		private int intGridHeight = 1;
		private ElementCollection myElements = new ElementCollection();
		private ArrayList myLines = new ArrayList();
	}
}
