/*
 * Lists and downloads mail items over WebDAV. GetFolderItems sends a PROPFIND with depth 1 that
 * asks only for each entry's resource type. It resolves every returned href against the folder's
 * URL, skips the folder's own entry, and keeps entries without a collection element as items. When
 * SubFolders is set, it recurses into the collections. GetEmailContent downloads one item's text.
 * Both build their credentials through Credentials, which ties one NetworkCredential to the given
 * URI and to NTLM or Basic.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class BayeisanImportUtils
	{
		/// <summary>The item URLs of a WebDAV folder (PROPFIND, depth 1), sub-folders' items too when asked.</summary>
		private static ArrayList GetFolderItems(string Path, string UserName, string Password, string Domain, bool SubFolders, bool UseNTLM)
		{
			ArrayList items = new ArrayList();
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Path);
			req.Method = "PROPFIND";
			req.Headers.Add("Depth", "1");
			req.ContentType = "text/xml";
			req.Credentials = Credentials(Path, UserName, Password, Domain, UseNTLM);
			byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><d:propfind xmlns:d=\"DAV:\"><d:prop><d:resourcetype/></d:prop></d:propfind>");
			req.ContentLength = body.Length;
			using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
			XmlDocument doc = new XmlDocument();
			using (WebResponse resp = req.GetResponse()) doc.Load(resp.GetResponseStream());
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("d", "DAV:");
			foreach (XmlNode r in doc.SelectNodes("//d:response", ns))
			{
				string href = new Uri(new Uri(Path), r.SelectSingleNode("d:href", ns).InnerText).AbsoluteUri;
				if (href.TrimEnd('/') == new Uri(Path).AbsoluteUri.TrimEnd('/')) continue;
				if (r.SelectSingleNode(".//d:collection", ns) == null) items.Add(href);
				else if (SubFolders) items.AddRange(GetFolderItems(href, UserName, Password, Domain, true, UseNTLM));
			}
			return items;
		}

		private static string GetEmailContent(string Uri, string UserName, string Password, string Domain, bool UseNTLM)
		{
			WebClient wc = new WebClient();
			wc.Credentials = Credentials(Uri, UserName, Password, Domain, UseNTLM);
			return wc.DownloadString(Uri);
		}

		private static ICredentials Credentials(string Uri, string UserName, string Password, string Domain, bool UseNTLM)
		{
			CredentialCache cc = new CredentialCache();
			cc.Add(new Uri(Uri), UseNTLM ? "NTLM" : "Basic", new NetworkCredential(UserName, Password, Domain));
			return cc;
		}
	}
}
