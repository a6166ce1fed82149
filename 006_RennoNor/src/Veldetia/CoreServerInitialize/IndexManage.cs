/*
 * Reads the same embedded dbVersion XML and, for each Table under any MongoDB/Database element,
 * builds MongoDB IndexKeysBuilder lists from its Add and Del child elements. A lazily created
 * singleton runs this parse once in its private constructor and exposes the result as indexList,
 * one Indexes entry per Table element. Ascend names become ascending keys and Descend names
 * descending keys, applied in that order on one builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MongoDB.Driver.Builders;

namespace RennoNor.Veldetia.CoreServerInitialize
{
    public class IndexManage
    {
        private static IndexManage manage = null;
        /// <summary>
        /// One entry per Table element in document order; tables with the same Name under different
        /// Database elements stay separate entries.
        /// </summary>
        public List<Indexes> indexList { get; private set; }
        /// <summary>
        /// Created on first read with a plain null check; every later read returns the same parse.
        /// </summary>
        public static IndexManage Singleton
        {
            get
            {
                if (manage == null)
                {
                    manage = new IndexManage();
                }
                return manage;
            }
        }
        private IndexManage()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Properties.Resources.dbVersion);
            // Absolute path, so Tables under every Database element are gathered regardless of
            // version.
            var tbs = doc.SelectNodes("/MongoDB/Database/Table");
            if (tbs != null)
            {
                List<Indexes> listIndex = new List<Indexes>();
                foreach (XmlNode item in tbs)
                {
                    Indexes tbIndex = new Indexes();
                    tbIndex.tbName = (item as XmlElement).GetAttribute("Name");
                    // Only direct Add children are read here, not the Item elements DBManage
                    // parses.
                    var nodes = item.SelectNodes("Add");
                    if (nodes != null)
                    {
                        var adds = new List<IndexKeysBuilder>();
                        foreach (XmlNode node in nodes)
                        {
                            var index = new IndexKeysBuilder();
                            var element = node as XmlElement;
                            if (element.HasAttribute("Ascend"))
                            {
                                // Split returns at least one entry, so a present but empty
                                // attribute still reaches Ascending with a single empty name.
                                string[] items = element.GetAttribute("Ascend").Trim().Split(',');
                                if (items != null && items.Any())
                                {
                                    index.Ascending(items);
                                }
                            }
                            if (element.HasAttribute("Descend"))
                            {
                                string[] items = element.GetAttribute("Descend").Trim().Split(',');
                                if (items != null && items.Any())
                                {
                                    index.Descending(items);
                                }
                            }
                            // An element with neither attribute still adds an empty builder.
                            adds.Add(index);
                        }
                        tbIndex.addIndexes = adds;
                    }
                    var nodeds = item.SelectNodes("Del");
                    if (nodeds != null)
                    {
                        var dels = new List<IndexKeysBuilder>();
                        foreach (XmlNode node in nodeds)
                        {
                            var index = new IndexKeysBuilder();
                            var element = node as XmlElement;
                            if (element.HasAttribute("Ascend"))
                            {
                                // Unlike the Add branch, Del attribute values are not trimmed
                                // before splitting.
                                string[] items = element.GetAttribute("Ascend").Split(',');
                                if (items != null && items.Any())
                                {
                                    index.Ascending(items);
                                }
                            }
                            if (element.HasAttribute("Descend"))
                            {
                                string[] items = element.GetAttribute("Descend").Split(',');
                                if (items != null && items.Any())
                                {
                                    index.Descending(items);
                                }
                            }
                            dels.Add(index);
                        }
                        tbIndex.delIndexes = dels;
                    }
                    listIndex.Add(tbIndex);
                }
                indexList = listIndex;
            }
        }
    }
    /// <summary>
    /// Index key sets to create and to drop for one table name.
    /// </summary>
    public class Indexes
    {
        public string tbName { get; set; }
        public List<IndexKeysBuilder> addIndexes { get; set; }
        public List<IndexKeysBuilder> delIndexes { get; set; }
    }
}
