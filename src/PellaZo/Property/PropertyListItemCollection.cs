/*
 * Serves both as the package that an element's SaveProperties fills and its LoadProperties reads,
 * and as the object a PropertyGrid edits. Each Set call appends a PropertyStringItem that holds
 * the value and its declared type. Edits go through the items' SetValue, and the Get methods read
 * the values back by key. The items own the values, so the component argument is ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using PellaZoCommon;

namespace PellaZoProperty
{
	/// <summary>
	/// The property list of an element: every value its SaveProperties writes, one item a key,
	/// shown and edited in a PropertyGrid.
	/// </summary>
	public class PropertyListItemCollection : CustomTypeDescriptor,IPropertyPackage
	{
		/// <summary>
		/// An unset key gives null, because the collection's name lookup returns null when nothing
		/// matches; the match is case-sensitive.
		/// </summary>
		public PropertyStringItem this[string vKey]{get{return (PropertyStringItem)myItems[vKey];}}
		public override PropertyDescriptorCollection GetProperties()
		{
			return myItems;
		}
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return myItems;
		}
		public override object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
		/// <summary>
		/// Add does not check the key, so a key set twice gives two items and lookups find the
		/// first.
		/// </summary>
		public void SetString(string vKey,string vValue)
		{
			myItems.Add(new PropertyStringItem(vKey,vValue,typeof(string)));
		}
		/// <summary>
		/// vDefault is unused here and in SetFont and SetBoolean: every value is stored, even when
		/// it equals its default.
		/// </summary>
		public void SetColor(string vKey,Color vValue,Color vDefault)
		{
			myItems.Add(new PropertyStringItem(vKey,vValue,typeof(Color)));
		}
		public void SetFont(string vKey,Font vValue,Font vDefault)
		{
			myItems.Add(new PropertyStringItem(vKey,vValue,typeof(Font)));
		}
		public void SetBoolean(string vKey,bool vValue,bool vDefault)
		{
			myItems.Add(new PropertyStringItem(vKey,vValue,typeof(bool)));
		}
		public void SetValueTextCollection(string vKey,ValueTextCollection vValue)
		{
			myItems.Add(new PropertyStringItem(vKey,vValue,typeof(ValueTextCollection)));
		}
		public string GetString(string vKey)
		{
			// With no item for the key the indexer gives null and this throws;
			// GetValueTextCollection does the same.
			return (string)this[vKey].Value;
		}
		public Color GetColor(string vKey,Color vDefault)
		{
			// A missing key gives vDefault; otherwise the item must hold a Color to unbox.
			return HasModified(vKey) ? (Color)this[vKey].Value : vDefault;
		}
		public Font GetFont(string vKey,Font vDefault)
		{
			return HasModified(vKey) ? (Font)this[vKey].Value : vDefault;
		}
		public bool GetBoolean(string vKey,bool vDefault)
		{
			return HasModified(vKey) ? (bool)this[vKey].Value : vDefault;
		}
		public ValueTextCollection GetValueTextCollection(string vKey)
		{
			return (ValueTextCollection)this[vKey].Value;
		}
		public bool HasModified(string vKey)
		{
			return myItems[vKey] != null;
		}
		private PropertyDescriptorCollection myItems = new PropertyDescriptorCollection(null);
	}
	/// <summary>
	/// One item of the property list: its key, value and type. With ListItems, a string value
	/// offers those choices and still takes free text.
	/// </summary>
	public class PropertyStringItem : PropertyDescriptor
	{
		public PropertyStringItem(string vKey,object vValue,Type vType):base(vKey,null)
		{
			myValue = vValue;
			myType = vType;
		}
		public object Value{get{return myValue;}}
		public string[] ListItems{get{return strListItems;}set{strListItems = value;}}
		public override Type ComponentType{get{return typeof(PropertyListItemCollection);}}
		public override bool IsReadOnly{get{return false;}}
		public override Type PropertyType{get{return myType;}}
		public override bool CanResetValue(object component)
		{
			return false;
		}
		public override object GetValue(object component)
		{
			return myValue;
		}
		public override void ResetValue(object component)
		{
		}
		/// <summary>
		/// Any object is stored with no check against PropertyType; the Get methods cast it later.
		/// </summary>
		public override void SetValue(object component,object value)
		{
			myValue = value;
		}
		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
		public override TypeConverter Converter
		{
			// Without ListItems the converter of PropertyType is used.
			get{return strListItems == null ? base.Converter : new ListItemsConverter(strListItems);}
		}
		/// <summary>
		/// GetStandardValuesExclusive stays false as inherited, so the grid offers the list yet
		/// still accepts typed text.
		/// </summary>
		private class ListItemsConverter : StringConverter
		{
			public ListItemsConverter(string[] vListItems)
			{
				strListItems = vListItems;
			}
			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new StandardValuesCollection(strListItems);
			}
			private string[] strListItems;
		}
		private object myValue;
		private Type myType;
		private string[] strListItems = null;
	}
}
