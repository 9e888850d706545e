using System.Collections;

namespace PellaZoCommon
{
	/// <summary>
	/// One option of a list: the value that is sent and the text that is shown.
	/// </summary>
	public class ValueTextItem
	{
		public ValueTextItem()
		{
		}
		public ValueTextItem(string vValue,string vText)
		{
			strValue = vValue;
			strText = vText;
		}
		public string Value{get{return strValue;}set{strValue = value;}}
		public string Text{get{return strText;}set{strText = value;}}
		private string strValue;
		private string strText;
	}
	public class ValueTextCollection : CollectionBase
	{
		public ValueTextItem this[int index]{get{return (ValueTextItem)List[index];}}
		public int Add(ValueTextItem vItem)
		{
			return List.Add(vItem);
		}
	}
}
