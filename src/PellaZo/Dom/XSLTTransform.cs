using System;
using System.IO;
using System.Xml.Xsl;

namespace PellaZoDom
{
	/// <summary>
	/// Runs an XSLT file over the line form of a design document.
	/// </summary>
	public class XSLTTransform
	{
		public XSLTTransform(DesignDocument vDocument)
		{
			myDocument = vDocument;
		}
		public void LoadXSLTDocument(string vFileName)
		{
			strXSLTFileName = vFileName;
		}
		public string Result{get{return strResult;}}
		public string ErrorMessage{get{return strErrorMessage;}}
		/// <summary>
		/// False, with ErrorMessage, when the file is missing, is not valid XSLT or the transform
		/// fails. The document is left in its normal XML form.
		/// </summary>
		public bool Transform()
		{
			try
			{
				System.Xml.XmlDocument doc = myDocument.ToXMLDocument();
				XslCompiledTransform transform = new XslCompiledTransform();
				transform.Load(strXSLTFileName);
				StringWriter writer = new StringWriter();
				transform.Transform(doc,null,writer);
				strResult = writer.ToString();
				return true;
			}
			catch(Exception ex)
			{
				strErrorMessage = ex.Message;
				return false;
			}
			finally
			{
				myDocument.ForXSLTFlag = false;
			}
		}
		private DesignDocument myDocument;
		private string strXSLTFileName = null;
		private string strResult = null;
		private string strErrorMessage = null;
	}
}
