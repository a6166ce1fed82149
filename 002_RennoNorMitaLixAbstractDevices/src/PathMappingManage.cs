/*
 * Loads a path-mapping template into a static cache and lets callers look up, by OID and module
 * name, which XML paths and MIB names a module uses. The static constructor builds the dictionary
 * through InitPathMappingManage. Each Module element becomes a PathHelper holding its Table groups
 * (a path plus name-to-mibName pairs) and its Single entries. GetPathHelper then scans the cached
 * helpers, so lookups see only what was loaded.
 */
using System.Xml;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using System.Collections.Generic;
using System.Collections;
using System;

namespace RennoNor.MitaLix.AbstractDevices
{
    /// <summary>
    /// Member names must match the child element names of a Module exactly, because the loader
    /// parses those names with Enum.Parse.
    /// </summary>
    public enum MibType
    {
        Table,//表
        Single//单条 cpu
    }


    /// <summary>
    /// 路径映射配置
    /// </summary>
    /// <remarks></remarks>
    public class PathMappingManage
    {
        /// <summary>
        /// Keyed by "{Oids}_{Module}"; filled by InitPathMappingManage and read by GetPathHelper.
        /// </summary>
        private static Dictionary<string, PathHelper> dic = null;

        static PathMappingManage()
        {
            dic = new Dictionary<string, PathHelper>();
            InitPathMappingManage();
        }

        /// <summary>
        /// Any exception here, such as a missing name or oids attribute, propagates to the caller;
        /// on first use of the class it surfaces from the static constructor.
        /// </summary>
        public static void InitPathMappingManage()
        {
            string strContent = TemplateAccess.GetTemplateContentByLabel(TemplateCategory.Other, "PathMapping");
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(strContent);

            XmlNodeList xmlNodelist = xml.SelectNodes("/Path/Module");
            foreach (XmlNode xmlNode in xmlNodelist)
            {
                PathHelper pathHelper = new PathHelper();
                pathHelper.Module = xmlNode.Attributes["name"].Value;
                pathHelper.Oids = xmlNode.Attributes["oids"].Value;

                foreach (XmlNode childNode in xmlNode.ChildNodes)
                {
                    MibType mibType;
                    try
                    {
                        // Children whose names are neither Table nor Single fail to parse and are
                        // skipped.
                        mibType = (MibType)Enum.Parse(typeof(MibType), childNode.Name);
                    }
                    catch
                    {
                        continue;
                    }

                    switch (mibType)
                    {
                        case MibType.Table:
                            {
                                if (pathHelper.TableList == null)
                                {
                                    pathHelper.TableList = new List<Table>();
                                }

                                Table tableHelper = new Table();
                                tableHelper.Path = childNode.Attributes["path"].Value;

                                // Fills name-to-mibName pairs from the element children; a
                                // repeated name within one Table makes Hashtable.Add throw.
                                if (tableHelper.Items == null)
                                {
                                    tableHelper.Items = new Hashtable();

                                    foreach (XmlNode node in childNode.ChildNodes)
                                    {
                                        // Text and comment nodes have null Attributes and are
                                        // skipped here.
                                        if (node.Attributes != null)
                                        {
                                            tableHelper.Items.Add(node.Attributes["name"].Value, node.Attributes["mibName"].Value);
                                        }
                                    }
                                }
                                pathHelper.TableList.Add(tableHelper);
                            }
                            break;
                        case MibType.Single:
                            {
                                if (pathHelper.EntryList == null)
                                {
                                    pathHelper.EntryList = new Hashtable();
                                }

                                // Unlike the Table branch, every child here must be an element
                                // with path, name and mibName attributes. EntryList is keyed by
                                // name, so a repeated name throws.
                                foreach (XmlNode node in childNode.ChildNodes)
                                {
                                    var entryHelper = new Entry();
                                    entryHelper.Path = node.Attributes["path"].Value;
                                    entryHelper.Name = node.Attributes["name"].Value;
                                    entryHelper.MibName = node.Attributes["mibName"].Value;
                                    pathHelper.EntryList.Add(entryHelper.Name, entryHelper);
                                }
                            }
                            break;
                    }
                }
                string key = string.Format("{0}_{1}", pathHelper.Oids, pathHelper.Module);
                // Indexer assignment lets a later Module with the same oids and name replace an
                // earlier one instead of throwing.
                dic[key] = pathHelper;
            }
        }

        /// <summary>
        /// Ignores the dictionary key and scans every helper. It returns the first helper whose
        /// Oids text contains the OID wrapped in single quotes and whose module name matches
        /// exactly, or null. Example: Oids "'1.2.3','1.2.4'" with strOid "1.2.4" matches, while
        /// strOid "1.2" does not, because "'1.2'" is not in the text.
        /// </summary>
        public static PathHelper GetPathHelper(string strOid, string strModule)
        {
            foreach (KeyValuePair<string, PathHelper> pair in dic)
            {
                if (pair.Value.Oids.Contains(string.Format("'{0}'", strOid)) && pair.Value.Module == strModule)
                {
                    return pair.Value;
                }
            }

            return null;
        }
    }

    public class PathHelper
    {
        public string Module { get; set; }
        /// <summary>
        /// Raw attribute text, searched by GetPathHelper for quoted OIDs.
        /// </summary>
        public string Oids { get; set; }

        /// <summary>
        /// Null until the Module has a Table child; likewise EntryList stays null without a Single
        /// child.
        /// </summary>
        public List<Table> TableList { get; set; }
        public Hashtable EntryList { get; set; }
    }

    public class Table
    {
        public string Path { get; set; }
        /// <summary>
        /// Maps each item name to its mibName.
        /// </summary>
        public Hashtable Items { get; set; }
    }

    public class Entry
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public string MibName { get; set; }
    }



}
