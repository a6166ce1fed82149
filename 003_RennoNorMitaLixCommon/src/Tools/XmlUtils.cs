using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RennoNor.MitaLix.Common.Tools
{
    public static class XmlUtils
    {
        /// <summary>
        /// The result of a probe or device marks a section that failed with a Cause other than this.
        /// </summary>
        private const string CauseSuccess = "Success";

        /// <summary>
        /// The document of the text, or null when there is none or it is not XML: callers test for null.
        /// </summary>
        public static XmlDocument StringToXmlDocument(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return null;
            }
            return doc;
        }

        /// <summary>
        /// The element at path, taken relative to the root of xml (as "./Profile/Power_Status"), or null.
        /// </summary>
        public static XElement GetXElementByPath(string xml, string path)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            return XElement.Parse(xml).XPathSelectElement(path);
        }

        /// <summary>
        /// Whether the section holds valid data: it carries no Cause, or the Cause is Success.
        /// </summary>
        public static bool IsEffective(XElement element)
        {
            if (element == null)
            {
                return false;
            }
            XAttribute cause = element.Attribute("Cause");
            return cause == null || cause.Value == CauseSuccess;
        }
    }
}
