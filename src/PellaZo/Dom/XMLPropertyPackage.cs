/*
 * Adapts one XmlElement to IPropertyPackage so element properties can be written and read as
 * attributes. Setters skip null strings and values equal to their defaults. Getters return the
 * given default when HasModified finds neither an attribute nor a child of that key, so writing
 * and reading must pass the same default. Colours pass through HTML colour strings, and fonts
 * through the invariant-string form of the Font type converter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using PellaZoCommon;
using PellaZoProperty;

namespace PellaZoDom
{
	/// <summary>
	/// Keeps the values in one XML element: each value an attribute, a value/text collection a
	/// child element of "item" elements. A value equal to its default is not written.
	/// </summary>
	public class XMLPropertyPackage : IPropertyPackage
	{
		public XMLPropertyPackage(XmlElement vElement)
		{
			myElement = vElement;
		}
		public void SetString(string vKey,string vValue)
		{
			if(vValue != null)
				myElement.SetAttribute(vKey,vValue);
		}
		public void SetColor(string vKey,Color vValue,Color vDefault)
		{
			if(vValue != vDefault)
				SetString(vKey,ColorTranslator.ToHtml(vValue));
		}
		public void SetFont(string vKey,Font vValue,Font vDefault)
		{
			if(vValue != null && !vValue.Equals(vDefault))
				SetString(vKey,myFontConverter.ConvertToInvariantString(vValue));
		}
		public void SetBoolean(string vKey,bool vValue,bool vDefault)
		{
			if(vValue != vDefault)
				SetString(vKey,vValue.ToString());
		}
		public void SetValueTextCollection(string vKey,ValueTextCollection vValue)
		{
			// Each call appends a new child element, even when one with this key exists; the
			// getter reads only the first child of that name.
			XmlElement elList = myElement.OwnerDocument.CreateElement(vKey);
			myElement.AppendChild(elList);
			foreach(ValueTextItem item in vValue)
			{
				XmlElement elItem = myElement.OwnerDocument.CreateElement("item");
				elItem.SetAttribute("value",item.Value);
				elItem.InnerText = item.Text;
				elList.AppendChild(elItem);
			}
		}
		public string GetString(string vKey)
		{
			return myElement.HasAttribute(vKey) ? myElement.GetAttribute(vKey) : null;
		}
		public Color GetColor(string vKey,Color vDefault)
		{
			return HasModified(vKey) ? ColorTranslator.FromHtml(GetString(vKey)) : vDefault;
		}
		public Font GetFont(string vKey,Font vDefault)
		{
			return HasModified(vKey) ? (Font)myFontConverter.ConvertFromInvariantString(GetString(vKey)) : vDefault;
		}
		public bool GetBoolean(string vKey,bool vDefault)
		{
			// bool.Parse accepts the "True" and "False" text written by SetBoolean, ignoring case,
			// and throws a FormatException for any other text.
			return HasModified(vKey) ? bool.Parse(GetString(vKey)) : vDefault;
		}
		public ValueTextCollection GetValueTextCollection(string vKey)
		{
			ValueTextCollection list = new ValueTextCollection();
			// A missing child of that key gives an empty collection, never null.
			if(myElement[vKey] != null)
			{
				foreach(XmlElement elItem in myElement[vKey].SelectNodes("item"))
					list.Add(new ValueTextItem(elItem.GetAttribute("value"),elItem.InnerText));
			}
			return list;
		}
		public bool HasModified(string vKey)
		{
			// A key counts as present either as an attribute or as a child element, which covers
			// both scalar values and collections.
			return myElement.HasAttribute(vKey) || myElement[vKey] != null;
		}
		private XmlElement myElement;
		/// <summary>
		/// One Font converter is shared by every package.
		/// </summary>
		private static TypeConverter myFontConverter = TypeDescriptor.GetConverter(typeof(Font));
	}
}
