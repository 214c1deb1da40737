// Stand-in for Mono's Mono.Xml.SecurityParser, written from src's calls (ConfigContext: new SecurityParser(), LoadXml, ToXml); parsing is System.Xml's.
using System.Security;
using System.Text;
using System.Xml;

namespace Mono.Xml
{
	public class SecurityParser
	{
		private SecurityElement root;

		// A malformed document throws System.Xml's XmlException.
		public void LoadXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			root = ToElement(doc.DocumentElement);
		}

		public SecurityElement ToXml()
		{
			return root;
		}

		// Attribute values and text are stored escaped, as SecurityElement wants; Attribute(name)
		// and Text give them back unescaped.
		static SecurityElement ToElement(XmlElement xe)
		{
			SecurityElement se = new SecurityElement(xe.Name);
			foreach (XmlAttribute a in xe.Attributes)
				se.AddAttribute(a.Name, SecurityElement.Escape(a.Value));
			StringBuilder text = new StringBuilder();
			foreach (XmlNode n in xe.ChildNodes)
			{
				if (n is XmlElement)
					se.AddChild(ToElement((XmlElement)n));
				else if (n is XmlText || n is XmlCDataSection)
					text.Append(n.Value);
			}
			if (text.Length > 0)
				se.Text = SecurityElement.Escape(text.ToString());
			return se;
		}
	}
}
