using System;
using System.Collections;
using System.Data;
using System.Xml;

namespace RennoNor.MitaLix.Common
{
    /// <summary>
    /// The profile XML sent to a device: a &lt;Device&gt;&lt;Profile/&gt;&lt;/Device&gt; document that
    /// modules are added to by path.
    /// </summary>
    public class ProfileXmlDocument
    {
        public ProfileXmlDocument()
        {
            ProfileXml = new XmlDocument();
            ProfileXml.LoadXml("<Device><Profile /></Device>");
        }

        public XmlDocument ProfileXml { get; set; }

        /// <summary>
        /// Adds the entries under the element at path: a DataTable becomes an element named after
        /// the table with one Item a row (a column an attribute, empty cells left out); any other
        /// value becomes an element holding its text.
        /// </summary>
        public void AddProfileContent(string path, Hashtable content)
        {
            XmlElement parent = GetOrCreate(path);
            if (content == null)
            {
                return;
            }
            foreach (DictionaryEntry entry in content)
            {
                DataTable table = entry.Value as DataTable;
                XmlElement element = ProfileXml.CreateElement(XmlConvert.EncodeLocalName(table != null && !string.IsNullOrEmpty(table.TableName) ? table.TableName : entry.Key.ToString()));
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        XmlElement item = ProfileXml.CreateElement("Item");
                        foreach (DataColumn column in table.Columns)
                        {
                            if (row[column] != DBNull.Value)
                            {
                                item.SetAttribute(XmlConvert.EncodeLocalName(column.ColumnName), Convert.ToString(row[column]));
                            }
                        }
                        element.AppendChild(item);
                    }
                }
                else
                {
                    element.InnerText = Convert.ToString(entry.Value);
                }
                parent.AppendChild(element);
            }
        }

        /// <summary>
        /// Appends an XML fragment under the element at path.
        /// </summary>
        public void AddProfileContent(string path, string xmlFragment)
        {
            XmlElement parent = GetOrCreate(path);
            if (string.IsNullOrEmpty(xmlFragment))
            {
                return;
            }
            XmlDocumentFragment fragment = ProfileXml.CreateDocumentFragment();
            fragment.InnerXml = xmlFragment;
            parent.AppendChild(fragment);
        }

        /// <summary>
        /// Whether the node at xpath holds child nodes.
        /// </summary>
        public bool HasNodes(string xpath)
        {
            XmlNode node = ProfileXml == null ? null : ProfileXml.SelectSingleNode(xpath);
            return node != null && node.HasChildNodes;
        }

        private XmlElement GetOrCreate(string path)
        {
            XmlNode current = ProfileXml;
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XmlNode next = current.SelectSingleNode(name);
                if (next == null)
                {
                    next = ProfileXml.CreateElement(name);
                    current.AppendChild(next);
                }
                current = next;
            }
            return (XmlElement)current;
        }
    }
}
