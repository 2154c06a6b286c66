using System;
using System.Xml;

namespace Calbelia.Pen.Document{
	/// <summary>
	/// A .pen document: XML whose root element PenDocument holds the Title and Author attributes.
	/// The whole file is read into memory, and Save writes it as it stands there.
	/// </summary>
	public class LDocument{
		private XmlDocument m_Xml = new XmlDocument();
		private string m_FileName;

		public LDocument(string path){
			m_FileName = path;
			try{
				XmlDocument xml = new XmlDocument();
				xml.PreserveWhitespace = true;
				xml.Load(path);
				m_Xml = xml;
			}catch (Exception){
				// A missing or unreadable file leaves the document empty, so IsWellFormed is false.
			}
		}

		/// <summary>
		/// The path the document was read from.
		/// </summary>
		public string FileName{
			get{return m_FileName;}
		}

		public bool IsWellFormed{
			get{return m_Xml.DocumentElement != null && m_Xml.DocumentElement.Name == "PenDocument";}
		}

		public string Title{
			get{return m_Xml.DocumentElement.GetAttribute("Title");}
			set{m_Xml.DocumentElement.SetAttribute("Title", value);}
		}

		public string Author{
			get{return m_Xml.DocumentElement.GetAttribute("Author");}
			set{m_Xml.DocumentElement.SetAttribute("Author", value);}
		}

		/// <summary>
		/// A document that is not well formed has nothing to write, and leaves the file as it is.
		/// </summary>
		public void Save(string path){
			if (IsWellFormed)
				m_Xml.Save(path);
		}
	}
}
