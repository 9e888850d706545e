/*
 * Loads an XML resource document and serves strings, toolbar elements, tree views and settings
 * from it. Instance builds one shared copy from an embedded assembly resource on first use. A
 * resourcepack element is chosen by Language and AppName under appconfig version 1.0. The "main"
 * string table is cached from that pack, so any lookup that depends on the pack returns null or ""
 * while no pack matches. Settings live under appconfig/settings regardless of language, and
 * Modified stays true after SaveSetting until a Load or Save.
 */
using System;
using System.Xml;
using System.Collections.Specialized;
using System.IO;

namespace PellaZo
{
	public class AppResource
	{
		/// <summary>
		/// Read only the first time Instance is used; later changes don't affect the cached
		/// instance.
		/// </summary>
		public static string ResourceFileName = "XDesigner.appresource.xml";

		static private AppResource myInstance = null;

		static public AppResource Instance
		{
			get
			{
				// Created once on first access and returned on every later call.
				if (myInstance == null)
				{
					Stream myStream = typeof(AppResource).Assembly.GetManifestResourceStream(ResourceFileName);
					
					myInstance = new AppResource(myStream);
					
					// The document has already been read into memory, so the stream can be closed
					// here.
					myStream.Close();

					// Load, the Language and AppName setters and this call pick the root element.
					myInstance.RefreshRootElement();
				}

				return myInstance;
			}
		}

		private XmlDocument myDoc = new XmlDocument();

		private XmlElement myRootElement = null;

		private bool bolModified = false;

		public bool Modified
		{
			get { return bolModified; }
			set { bolModified = value; }
		}

		private string strLanguage = "simchinese";

		public string Language
		{
			get { return strLanguage; }
			set { strLanguage = value;RefreshRootElement();}
		}

		private string strAppName = "default";

		public string AppName
		{
			get { return strAppName;}
			set { strAppName = value; RefreshRootElement(); }
		}
		
		private void RefreshRootElement()
		{
			myRootElement = myDoc.SelectSingleNode("appconfig[@version='1.0']/resourcepack[@language='" + 
				strLanguage + "' and @appname='" + strAppName + "']") as XmlElement;

			myMainStringTable = GetStringTable("main");
		}

		/// <summary>
		/// The path is relative to the selected resourcepack; null is returned when no pack
		/// matched.
		/// </summary>
		public XmlNode SelectXMLNode(string strXPath)
		{
			if (myRootElement == null)
				return null;
			return myRootElement.SelectSingleNode(strXPath);
		}

		public XmlElement GetToolBarsElement(string strName)
		{
			return SelectXMLNode("toolbars[@name='" + strName + "']") as XmlElement;
		}

		private NameValueCollection myMainStringTable = null;

		public NameValueCollection MainStringTable
		{
			get { return myMainStringTable; }
		}

		/// <summary>
		/// Never returns null: a missing key and a missing table both give "".
		/// </summary>
		public string GetStringRes(string strKey)
		{
			if (myMainStringTable != null)
			{
				string strValue = myMainStringTable[strKey];
				if (strValue == null)
					return "";
				return strValue;
			}
			return "";
		}

		/// <summary>
		/// Placeholders are numbered from 1, so {0} is left unchanged. For example, ("msg",
		/// "a.txt") with the resource "Open {1}?" gives "Open a.txt?". A missing key yields "".
		/// </summary>
		public string GetStringRes(params string[] args)
		{
			if (args == null || args.Length == 0)
				return null;
			
			string strRes = GetStringRes(args[0]);

			if (strRes != null)
			{
				//替换参数
				for(int k = 1;k<args.Length;k++)
				{
					strRes = strRes.Replace("{" + k + "}",args[k]);
				}
			}
			
			return strRes;
		}

		/// <summary>
		/// Builds a new collection on each call. When two items share a key, the later item
		/// overwrites the earlier one.
		/// </summary>
		public NameValueCollection GetStringTable(string strName)
		{
			if (myRootElement == null)
				return null;

			NameValueCollection myCollection = new NameValueCollection();

			foreach (XmlElement myElement in myRootElement.SelectNodes("stringtable[@name='" + strName + "']/item"))
			{
				myCollection[myElement.GetAttribute("key")] = myElement.InnerText;
			}
			
			return myCollection;
		}

		/// <summary>
		/// Nodes are added to whatever the tree view already holds, not replacing it.
		/// </summary>
		public void FillTreeView(System.Windows.Forms.TreeView tvw,string strName)
		{
			if (myRootElement == null)
				return;
			XmlElement rootElement = myRootElement.SelectSingleNode("treeview[@name='" + strName + "']") as XmlElement;
			if (rootElement != null)
				FillTreeNode(tvw.Nodes,rootElement);
		}

		/// <summary>
		/// Walks depth first. Only child elements named "node" become tree nodes, and everything
		/// else is skipped. Tag gets the "tag" attribute, or "" when it is absent.
		/// </summary>
		private void  FillTreeNode(System.Windows.Forms.TreeNodeCollection RootNodes,XmlElement myElement)
		{
			foreach(XmlNode myNode in myElement.ChildNodes)
			{
				if (myNode.Name == "node")
				{
					XmlElement childElement = (XmlElement)myNode;
					
					System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(childElement.GetAttribute("text"));
					
					node.Tag = childElement.GetAttribute("tag");

					RootNodes.Add(node);

					FillTreeNode(node.Nodes,childElement);
				}
			}
		}
		
		/// <summary>
		/// Read from the whole document, independent of Language and AppName.
		/// </summary>
		public string GetSetting(string strKey)
		{
			XmlElement itemElement = myDoc.SelectSingleNode("appconfig/settings/item[@key='" + strKey + "']") as XmlElement;
			
			if (itemElement != null)
				return itemElement.InnerText;

			return "";
		}

		/// <summary>
		/// Creates the settings and item elements when they are missing. The change stays in memory
		/// until Save is called.
		/// </summary>
		public void SaveSetting(string strKey,string strValue)
		{
			XmlElement settingsElement = myDoc.SelectSingleNode("appconfig/settings") as XmlElement;

			if (settingsElement == null)
			{
				settingsElement = myDoc.CreateElement("settings");
				myDoc.DocumentElement.AppendChild(settingsElement);
			}
			
			XmlElement itemElement = settingsElement.SelectSingleNode("item[@key='" + strKey + "']") as XmlElement;
			
			if (itemElement == null)
			{
				itemElement = myDoc.CreateElement("item");
				itemElement.SetAttribute("key",strKey);
				settingsElement.AppendChild(itemElement);
			}

			itemElement.InnerText = strValue;

			bolModified = true;
		}
		
		/// <summary>
		/// Leaves the document empty, so lookups return null or "" until Load is called.
		/// </summary>
		public AppResource()
		{	
		}

		public AppResource(Stream myStream)
		{
			Load(myStream);
		}

		public AppResource(string strURL)
		{
			Load(strURL);
		}

		/// <summary>
		/// Clears Modified because the in-memory document now matches its source.
		/// </summary>
		public void Load(Stream myStream)
		{
			myDoc.Load(myStream);
			RefreshRootElement();
			bolModified = false;
		}

		public void Load(string strURL)
		{
			myDoc.Load(strURL);
			RefreshRootElement();
			bolModified = false;
		}


		public void Save(Stream myStream)
		{
			myDoc.Save(myStream);
			bolModified = false;
		}

		public void Save(string strFile)
		{
			myDoc.Save(strFile);
			bolModified = false;
		}
	}
}
