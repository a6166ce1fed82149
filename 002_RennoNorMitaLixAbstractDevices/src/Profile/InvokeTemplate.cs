/*
 * Turns data posted from profile pages into profile XML and tables. SaveAllToProfile and
 * SaveAllToXml accept a Hashtable holding either a "Json" string of row objects or a "Page" string
 * of name:value pairs, and flatten it into a NameValueCollection where repeated names accumulate
 * comma-joined values. GeAlltHashTable splits each key on '_' to decide whether it is one scalar
 * value or a column of one or more named tables. On the way it can map display texts to stored
 * values through a mapping XML in DynamicValueHandle, and DictionaryHandle builds DataTables from
 * the comma lists. The result is written into a ProfileXmlDocument, and SaveAllToProfile also
 * appends a SaveProfile entry found through the device templates linked to the oid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Web.Script.Serialization;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;


namespace RennoNor.MitaLix.AbstractDevices.Profile
{
    /// <summary>
    /// All members are static and keep no state between calls; every template lookup loads its XML
    /// again.
    /// </summary>
    public class InvokeTemplate
    {
        public static string SaveAllToProfile(Hashtable dtInput, string strMappingXml, string strModuleName, string strOid)
        {
            ProfileXmlDocument pfXml = new ProfileXmlDocument();
            NameValueCollection dbNameAndValueCollection = null;

            // With no input only the SaveProfile part is added, so the result can still carry a
            // save entry.
            if (dtInput != null && dtInput.Count > 0)
            {
                Dictionary<string, string> dicMapping = null;
                XmlDocument docMapping = XmlUtils.StringToXmlDocument(strMappingXml);

                if (dtInput["Json"] != null)
                {
                    JavaScriptSerializer jsSerialize = new JavaScriptSerializer();

                    string strJson = dtInput["Json"] as string;
                    int i = 0;
                    string tempKey = string.Empty;

                    // Each "}," boundary becomes a ';' so the JSON array splits into one object
                    // per row; the square brackets are stripped from each piece before
                    // deserializing.
                    foreach (string entry in strJson.Replace("},", "};").Split(';'))
                    {
                        dicMapping = jsSerialize.Deserialize<Dictionary<string, string>>(entry.Replace("[", "").Replace("]", ""));
                        if (dicMapping == null)
                        {
                            // A piece that deserializes to null is skipped without advancing the
                            // row counter i.
                            continue;
                        }

                        foreach (KeyValuePair<string, string> item in dicMapping)
                        {
                            if (dbNameAndValueCollection == null)
                            {
                                dbNameAndValueCollection = new NameValueCollection();
                            }

                            // NameValueCollection.Add joins repeated names with commas, so every
                            // column key collects one comma-separated value per row.
                            tempKey = item.Key.ToString();

                            // Keys with five '_' parts lose their fourth part, e.g.
                            // "p_col_tbl_3_x" becomes "p_col_tbl_x", so per-row variants merge
                            // into one column key. Replace removes every "_3" in the key, not only
                            // the fourth part.
                            if (tempKey.Split('_').Length == 5)
                            {
                                tempKey = tempKey.Replace(string.Format("_{0}", tempKey.Split('_')[3]), "");
                            }
                            else if (strModuleName != "APProfile")
                            {
                                // Pads a column that was missing from earlier rows so its values
                                // stay aligned with the row index. Example: row 0 gives k="a", row
                                // 1 lacks k, and at row 2 collection["k"] is "a" (1 value, i=2),
                                // so a DBNULL token is added first, giving "a,DBNULL,c". Only one
                                // placeholder is added per call, and APProfile skips this padding.
                                if (i != 0 && (dbNameAndValueCollection[item.Key.ToString()] == null || dbNameAndValueCollection[item.Key.ToString()].Split(',').Length != i))
                                {
                                    dbNameAndValueCollection.Add(tempKey, Constant.PROFILE_DBNULL);
                                }
                            }

                            // Values are JavaScript-unescaped and trimmed before being stored.
                            dbNameAndValueCollection.Add(tempKey, Unescape(item.Value.ToString()).Trim());
                        }
                        i++;
                    }
                }
                else if (dtInput["Page"] != null)
                {
                    string strCollection = dtInput["Page"] as string;
                    dbNameAndValueCollection = GetNameValueCollection(strCollection);
                }
                // The module name loses its spaces here and in the XML path, so "Port Mgmt" is
                // stored under "PortMgmt".
                dtInput = GeAlltHashTable(dbNameAndValueCollection ?? new NameValueCollection(), strModuleName.Replace(" ", ""), strOid, docMapping);
                pfXml.AddProfileContent(Constant.Profile_XMLPath + "/" + strModuleName.Replace(" ", ""), dtInput);
            }
            

            // Runs whether or not dtInput had content; a null or empty result adds nothing.
            string strSaveProfile = GetSaveProfileXml(strOid);
            if (!string.IsNullOrEmpty(strSaveProfile))
            {
                pfXml.AddProfileContent(Constant.Profile_XMLPath + "/SaveProfile", strSaveProfile);
            }

            return pfXml.ProfileXml.InnerXml;
        }

        /// <summary>
        /// JavaScript's unescape: %uXXXX and %XX become the character of that code; anything else stays.
        /// </summary>
        private static string Unescape(string strValue)
        {
            // Group 1 matches the four-digit %u form and group 2 the two-digit form. For example
            // "%41" becomes "A" and "%20" a space; a lone "%" or "%zz" is left as is.
            return Regex.Replace(strValue, "%u([0-9A-Fa-f]{4})|%([0-9A-Fa-f]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value, 16)).ToString());
        }

        /// <summary>
        /// Returns null when the input is empty or carries neither a "Page" nor a "Json" entry.
        /// </summary>
        public static string SaveAllToXml(Hashtable dtInput, string strModuleName)
        {
            ProfileXmlDocument pfXml = new ProfileXmlDocument();
            NameValueCollection dbNameAndValueCollection = null;
            if (dtInput != null && dtInput.Count > 0)
            {
                if (dtInput["Page"] != null)
                {
                    string strCollection = dtInput["Page"] as string;
                    dbNameAndValueCollection = GetNameValueCollection(strCollection);
                    // No oid and no mapping document are passed, so page values are stored exactly
                    // as posted, without DynamicValueHandle.
                    dtInput = GeAlltHashTable(dbNameAndValueCollection, strModuleName.Replace(" ", ""),null, null);
                    pfXml.AddProfileContent(Constant.Profile_XMLPath + "/" + strModuleName.Replace(" ", ""), dtInput);
                    return pfXml.ProfileXml.InnerXml;
                }
                else if (dtInput["Json"] != null)
                {
                    // Only these two modules have their JSON parsed into tables, with no mapping
                    // XML and no oid. Every other module gets the raw JSON string back.
                    if (strModuleName == "APProfile" || strModuleName == "ModifyRadioSettings")
                    {
                        return SaveAllToProfile(dtInput, null, strModuleName, null);
                    }
                    else
                    {
                        return dtInput["Json"] as string;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the managed profile node of the module whose device types contain the given oid.
        /// </summary>
        /// <param name="strOid"></param>
        /// <param name="strModuleName"></param>
        /// <returns></returns>
        public static string GetProfileModuleManaged(string strOid, string strModuleName)
        {
            string templateXml = TemplateAccess.GetTemplateContentByLabel(TemplateCategory.Other, "ProfileModuleManaged");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(templateXml);
            // The module name is placed straight into the XPath literal, so it must not contain a
            // single quote.
            XmlNodeList xmlNodeList = xmlDoc.SelectNodes(string.Format("/Profiles/Profile[@ProfileNameValue='{0}']", strModuleName));
            if (xmlNodeList != null)
            {
                foreach (XmlNode node in xmlNodeList)
                {
                    foreach (XmlNode nodeChild in node.ChildNodes)
                    {
                        if (nodeChild.Name == "DeviceTypes")
                        {
                            foreach (XmlNode oidNode in nodeChild.ChildNodes)
                            {
                                // This is a substring test, so a device type oid of "1.2" also
                                // matches a strOid of "1.2.3".
                                if (strOid.Contains(oidNode.Attributes["oid"].Value))
                                {
                                    return node.OuterXml;
                                }
                            }
                            // Only the first DeviceTypes child of each profile is examined; after
                            // it the loop moves on to the next profile.
                            break;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike the public overload, this one ignores device types and returns the first profile
        /// with that name, or null.
        /// </summary>
        private static string GetProfileModuleManaged(string strModuleName)
        {
            string templateXml = TemplateAccess.GetTemplateContentByLabel(TemplateCategory.Other, "ProfileModuleManaged");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(templateXml);
            XmlNode node = xmlDoc.SelectSingleNode(string.Format("/Profiles/Profile[@ProfileNameValue='{0}']", strModuleName));
            if (node == null)
            {
                return null;
            }
            return node.OuterXml;
        }
        public static DataTable JsonToDataTable(string strJson)
        {
            // Takes the text between '{' and ":[" as the table name; quotes around it are kept.
            Regex reg = new Regex(@"(?<={)[^:]+(?=:\[)", RegexOptions.IgnoreCase);//解析到Root对象，放在table中，用来最终产生root表
            string strName = reg.Match(strJson).Value;

            DataTable dt = null;   //这个table用来存储数据
            // Only the first array is read: everything up to the first '[' and from the first ']'
            // onward is dropped.
            strJson = strJson.Substring(strJson.IndexOf("[") + 1);  //到第一个[之后才是数据
            strJson = strJson.Substring(0, strJson.IndexOf("]"));    //到第一个]之后的就不看了
            reg = new Regex(@"(?<={)[^}]+(?=})"); //解析json字符串数组内容
            MatchCollection mc = reg.Matches(strJson);
            for (int i = 0; i < mc.Count; i++)  //看看数组内容有多少个{}，并为每个{}加进dt里
            {
                string strRow = mc[i].Value;    //单行数据，格式"DrivAccel":"100","EditAccel":"100","EditDecel":"100",
                // Fields are split on ',' and later on ':', so a value holding an ASCII comma or
                // colon is split apart. Full-width ones survive and are converted back below.
                string[] strRows = strRow.Split(',');

                #region 判断是否是第一次加载，第一次需要构架数据Table
                if (dt == null)  //如果dt为空，说明是第一次加载，要new一个数据格式
                {
                    dt = new DataTable();
                    dt.TableName = strName;
                    //逐行遍历，将列名加进去
                    foreach (string str in strRows)
                    {
                        DataColumn dc = new DataColumn();  //新建一列
                        string[] strCell = str.Split(':');  //解析该列的列名与值:["DrivAccel","100"]
                        // Column names come from the first row only and keep any quotes they had
                        // in the JSON.
                        dc.ColumnName = strCell[0].ToString();

                        dt.Columns.Add(dc);
                    }
                    dt.AcceptChanges();
                }//现在dt中已经有列结构了
                #endregion

                #region 循环处理strRows[]数据，并添加进dt中
                DataRow dr = dt.NewRow();  //新建一行
                for (int j = 0; j < strRows.Length; j++)  //将数据添加进dr中
                {
                    // Cells are filled by position, so later rows must list their fields in the
                    // first row's order. Each value is the text after the first ':', with quotes
                    // removed and full-width comma and colon turned into ASCII.
                    dr[j] = strRows[j].Split(':')[1].Trim().Replace("，", ",").Replace("：", ":").Replace("\"", "");
                }

                #region 过滤数据
                bool isContinue = true;
                foreach (object obj in dr.ItemArray)
                {
                    // A row is kept as soon as one cell lacks the DBNULL token; rows where every
                    // cell contains it are dropped.
                    if (!obj.ToString().Contains(Constant.PROFILE_DBNULL))
                    {
                        isContinue = false;
                        break;
                    }
                }

                if (!isContinue)
                {
                    dt.Rows.Add(dr);  //将dr添加进dt中
                }
                dt.AcceptChanges();//保存
                #endregion
                #endregion
            }

            // Returns null when the array holds no {...} objects.
            return dt;
        }

        /// <summary>
        /// Maps each comma-separated display text to a stored value using the mapping XML. Under
        /// the root's child named strKey, it finds the option whose "text" equals the value and
        /// takes the "value" of its first child that has no oid, an empty oid or the given oid.
        /// </summary>
        private static string DynamicValueHandle(string strValue, string strKey, XmlDocument doc, string strOid)
        {
            //sample:manualmTU:ManualmtuValue,infomationAddress:adminMacAddress,link:PortLinkStatus,speed:PortLinkSpeed,speedControl:PortLinkSpeed,
            StringBuilder stbTemp = new StringBuilder();
            foreach (string valueText in strValue.Split(','))
            {
                // The document's first child is taken as the root; options are looked up among its
                // child elements by name.
                foreach (XmlNode keyNode in doc.ChildNodes[0].ChildNodes)
                {
                    if (keyNode.Name == strKey)
                    {
                        foreach (XmlNode optionNode in keyNode.ChildNodes)
                        {
                            if (optionNode.Attributes["text"] != null && valueText == optionNode.Attributes["text"].Value)
                            {
                                foreach (XmlNode childNode in optionNode.ChildNodes)//for add some special data
                                {
                                    if (childNode.Attributes != null)
                                    {
                                        if (childNode.Attributes["oid"] == null || string.IsNullOrEmpty(childNode.Attributes["oid"].Value) || childNode.Attributes["oid"].Value == strOid)
                                        {
                                            if (childNode.Attributes["value"] != null)
                                            {
                                                stbTemp.Append(childNode.Attributes["value"].Value);
                                                stbTemp.Append(",");
                                                // Stops at the first qualifying child, so an
                                                // oid-specific entry only wins when it comes before
                                                // a generic one.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Example: "on,off" with only "on" mapped to "1" yields "1"; unmapped texts are
            // dropped once anything maps. When nothing maps at all, the input is returned
            // unchanged.
            if (stbTemp.Length != 0)
            {
                return stbTemp.ToString().Substring(0, stbTemp.ToString().Length - 1);
            }

            return strValue;
        }

        /// <summary>
        /// Builds the Hashtable saved into the profile. Scalar keys map straight to a string, and
        /// table keys are gathered per table name and turned into DataTables at the end.
        /// strDeviceTypes is the oid passed on to DynamicValueHandle.
        /// </summary>
        private static Hashtable GeAlltHashTable(NameValueCollection collection, string strModuleName, string strDeviceTypes, XmlDocument doc)
        {
            Hashtable ht = new Hashtable();
            Dictionary<string, Dictionary<object, object>> dictHashtable = new Dictionary<string, Dictionary<object, object>>();
            string strValue = null;
            string[] tempValues;

            foreach (string key in collection.AllKeys)
            {

                // Keys without the data-control prefix are ignored.
                if (key != null && key.Contains(Constant.Profile_DataControl_Prefix))
                {
                    tempValues = key.Split('_');

                    if (tempValues.Length == 3)
                    {
                        //Sample: acl_pktTypValue_name:16^2589,17^2590,2^2588
                        //while saving data from a html page, it's '_'(exclude the first) counter is equal to 2,called ordinary page.
                        //删除“，” 上一个页面点保存的时候会加上“，”就变成特殊页面了。
                        strValue = collection[key].ToString().Replace(Constant.PROFILE_DBNULL, "").Replace(",", "");
                        strValue = doc == null ? strValue : DynamicValueHandle(strValue, tempValues[1].ToString(), doc, strDeviceTypes);

                        if (strValue != null)//to escape some situation that the value may be null.
                        {
                            // Hashtable.Add throws if two scalar keys share the same middle part.
                            ht.Add(tempValues[1], strValue);//add to the first while
                        }
                    }
                    else if (tempValues.Length == 4 || tempValues.Length == 5)
                    {
                        // The third part may name several tables separated by commas; the same
                        // column values go into each of them.
                        foreach (string strName in tempValues[2].Split(','))
                        {
                            SetDictionary(strName, dictHashtable, collection[key], tempValues[1], doc, strDeviceTypes);
                        }
                    }
                }
            }

            // Each table is added under its name, so a table name equal to a scalar key makes
            // ht.Add throw.
            if (dictHashtable.Count > 0)
            {
                DictionaryHandle(dictHashtable, ht);
            }
            return ht;
        }

        /// <summary>
        /// Accumulates the values of column strKey for table strName in dt, mapping them first when
        /// a document is given.
        /// </summary>
        private static void SetDictionary(string strName, Dictionary<string, Dictionary<object, object>> dt, string strValue, string strKey, XmlDocument doc, string strOids)
        {
            if (strKey.Contains("-Item"))
            {
                // A column key such as "link-Item2" is reduced to "link", so variants share one
                // column and one mapping entry.
                strKey = strKey.Split('-')[0];//:Port Control disable the combobox based on the 'link' keyword.
            }

            strValue = doc == null ? strValue : DynamicValueHandle(strValue, strKey, doc, strOids);//:strOids is defined for speicial page,eg:views/profiles/AR960G/PortMgmt.html.

            if (dt.ContainsKey(strName))
            {
                if (dt[strName].ContainsKey(strKey))
                {
                    // Repeated keys for the same table and column are comma-joined, e.g. "1,2"
                    // then "3" gives "1,2,3", each piece becoming one row.
                    dt[strName][strKey] = dt[strName][strKey] + "," + strValue; ;
                }
                else
                {
                    dt[strName].Add(strKey, strValue);
                }
            }
            else
            {
                Dictionary<object, object> dtTemp = new Dictionary<object, object>();
                dtTemp[strKey] = strValue;
                dt.Add(strName, dtTemp); ;
            }
        }

        /// <summary>
        /// Turns each table's comma-joined columns into a DataTable, one row per list position, and
        /// stores it in ht under the table name.
        /// </summary>
        private static void DictionaryHandle(Dictionary<string, Dictionary<object, object>> dt, Hashtable ht)
        {
            DataTable dtTemp = null;
            DataRow dtRow = null;
            string[] tempValues = null;

            foreach (string key1 in dt.Keys)
            {
                dtTemp = new DataTable(key1);
                foreach (KeyValuePair<object, object> pair in dt[key1])
                {
                    dtTemp.Columns.Add(pair.Key.ToString());

                    #region set nullable to true
                    dtTemp.Columns[pair.Key.ToString()].AllowDBNull = true;
                    #endregion

                    // Rows are created on demand. Example: a="1,2" and b="x,DBNULL,y" give rows
                    // (1,x), (2,null), (null,y); cells a column never reaches stay DBNull.
                    tempValues = pair.Value.ToString().Split(',');
                    for (int i = 0; i < tempValues.Length; i++)
                    {
                        if (i == dtTemp.Rows.Count)
                        {
                            dtRow = dtTemp.NewRow();
                            dtTemp.Rows.Add(dtRow);
                        }
                        else
                        {
                            dtRow = dtTemp.Rows[i];
                        }

                        // The DBNULL placeholder added during JSON parsing becomes a real database
                        // null here.
                        if (tempValues[i] == Constant.PROFILE_DBNULL)
                        {
                            dtRow[pair.Key.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            dtRow[pair.Key.ToString()] = tempValues[i];
                        }
                    }
                }
                ht.Add(key1, dtTemp);
            }
        }

        /// <summary>
        /// 将字符串解析出，以“：”，“；”分隔开的 Namevalue 对
        /// </summary>
        /// <param name="strCol"></param>
        /// <returns></returns>
        private static NameValueCollection GetNameValueCollection(string strCol)
        {
            NameValueCollection nvColl = new NameValueCollection();
            if (!string.IsNullOrEmpty(strCol))
            {
                // Example: "a:1;b:2:3;c" gives a=1 and b=2. Text after a second ':' is lost,
                // pieces without ':' are skipped, and repeated names comma-join.
                foreach (string s1 in strCol.Split(';'))
                {
                    if (!string.IsNullOrEmpty(s1) && s1.Contains(":"))
                    {
                        nvColl.Add(s1.Split(':')[0], s1.Split(':')[1]);
                    }
                }
            }
            return nvColl;
        }

        #region Extended Profile xml, for external url invoke use.
        /// <summary>
        /// Builds the SaveProfile fragment for a device oid, or returns null. A literal saveEntry
        /// node in the device's Save template wins. Otherwise "save" is mapped through the
        /// SaveProfile module and written into the template's save node.
        /// </summary>
        public static string GetSaveProfileXml(string strOid)
        {
            string strModuleProfileContent = GetProfileModuleManaged("SaveProfile");
            string strTemplateContent = GetTemplateContent(strOid, TemplateCategory.Profile, "Save");

            // Both the empty string (no templates) and null (no Save template) end here.
            if (string.IsNullOrEmpty(strTemplateContent)) { return null; }

            XmlDocument profileDoc = XmlUtils.StringToXmlDocument(strModuleProfileContent);
            XmlDocument TemplateDoc = XmlUtils.StringToXmlDocument(strTemplateContent);

            if (TemplateDoc.SelectSingleNode(string.Format("/Device/Profile/SaveProfile/saveEntry")) != null)
            {
                XmlNode saveEntryNode = TemplateDoc.SelectSingleNode(string.Format("/Device/Profile/SaveProfile/saveEntry"));
                return saveEntryNode.OuterXml;
            }

            string valStringtemp = DynamicValueHandle("save", "save", profileDoc, strOid);
            // An unchanged "save" means the mapping found no value for this oid, so nothing is
            // returned.
            if (valStringtemp != "save")
            {
                XmlNode lastNode = TemplateDoc.SelectSingleNode(string.Format("/Device/Profile/SaveProfile/save"));
                lastNode.InnerText = valStringtemp;
                return lastNode.OuterXml;
            }

            return null;
        }

        /// <summary>
        /// Finds the templates linked to the oid and returns the content of the first with the
        /// given category and a case-insensitive label match. That is null when none matches, or an
        /// empty string when there are no templates at all.
        /// </summary>
        private static string GetTemplateContent(string oid, TemplateCategory category, string label)
        {
            List<string> templateIds = ModuleTemplateRelationAccess.GetTemplateIdsByOid(oid);
            List<Template> templates = TemplateAccess.GetTemplatesByIds(templateIds);
            if (templates != null && templates.Count > 0)
            {
                if (string.IsNullOrEmpty(label))
                {
                    // With an empty label the first template is returned whatever its category.
                    return templates[0].Content;
                }
                string content = templates
                    .Where(t => t.Category == category && CompareLabel(t.Label, label))
                    .Select(t => t.Content)
                    .FirstOrDefault();
                return content;
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty expected label matches anything, and an empty actual label matches nothing
        /// else. Otherwise both are lower-cased and compared.
        /// </summary>
        private static bool CompareLabel(string s, string lowerv)
        {
            if (string.IsNullOrEmpty(lowerv)) { return true; }
            if (string.IsNullOrEmpty(s)) { return false; }
            return string.Compare(s.ToLower(), lowerv.ToLower()) == 0;
        }
        #endregion
    }
}
