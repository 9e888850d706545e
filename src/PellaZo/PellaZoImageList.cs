/*
 * Loads each named image from a resource embedded in this class's own assembly, prefixing RootPath
 * to the name; the constructor that takes names adds them all through AddRange.
 */
using System.Collections;
using PellaZoGUI;
namespace PellaZo
{	
	public class PellaZoImageList:XImageList
	{
		public static string RootPath = "PellaZo.image.";
        public override int Add(string vName) 
        {
            return base.Add(vName, this.GetType().Assembly.GetManifestResourceStream(RootPath+vName)); 
        }
		public void AddRange(ICollection vNames)
		{
			foreach(string sName in vNames)
				base.Add(sName,this.GetType().Assembly.GetManifestResourceStream(RootPath+sName));
		}
		public PellaZoImageList(ICollection vNames){AddRange(vNames);}
		public PellaZoImageList():base(){}
	}
}
