using System.Drawing;
using PellaZoCommon;

namespace PellaZoProperty
{
	/// <summary>
	/// Keyed property values that an element writes in SaveProperties and reads in LoadProperties.
	/// A value equal to the default given with it may be left out.
	/// </summary>
	public interface IPropertyPackage
	{
		void SetString(string vKey,string vValue);
		void SetColor(string vKey,Color vValue,Color vDefault);
		void SetFont(string vKey,Font vValue,Font vDefault);
		void SetBoolean(string vKey,bool vValue,bool vDefault);
		void SetValueTextCollection(string vKey,ValueTextCollection vValue);
		string GetString(string vKey);
		Color GetColor(string vKey,Color vDefault);
		Font GetFont(string vKey,Font vDefault);
		bool GetBoolean(string vKey,bool vDefault);
		ValueTextCollection GetValueTextCollection(string vKey);
		/// <summary>
		/// True when the package holds the key.
		/// </summary>
		bool HasModified(string vKey);
	}
}
