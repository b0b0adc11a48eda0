// Stand-in for the MSXML2 COM library (DOMDocument30): loading and XSLT transforms hand on to System.Xml.
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace MSXML2
{
	public interface DOMDocument30
	{
		bool validateOnParse { get; set; }
		bool load(string xmlSource);
		bool loadXML(string bstrXML);
		string transformNode(DOMDocument30 stylesheet);
	}

	public class DOMDocument30Class : DOMDocument30
	{
		private XmlDocument doc = new XmlDocument();
		/// <summary>
		/// validateOnParse is kept but never used, whereas in MSXML true makes load and loadXML
		/// validate the document.
		/// </summary>
		public bool validateOnParse { get; set; }

		public bool load(string xmlSource)
		{
			try { doc.Load(xmlSource); return true; } catch { return false; }
		}

		public bool loadXML(string bstrXML)
		{
			try { doc.LoadXml(bstrXML); return true; } catch { return false; }
		}

		public string transformNode(DOMDocument30 stylesheet)
		{
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(((DOMDocument30Class)stylesheet).doc, new XsltSettings(true, false), new XmlUrlResolver());
			StringWriter sw = new StringWriter();
			using (XmlWriter w = XmlWriter.Create(sw, xslt.OutputSettings)) xslt.Transform(doc, w);
			return sw.ToString();
		}
	}
}
