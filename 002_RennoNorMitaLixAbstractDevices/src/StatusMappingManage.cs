/*
 * Loads a code-to-text relation template into a static dictionary of DeviceHelper tables keyed by
 * device object ID, then answers lookups against it. The static constructor calls
 * InitStatusMappingManage, which fetches the template and passes it to Init. Init runs each Device
 * element through AddHashValue, which parses its comma-separated code:text attributes into the
 * matching Hashtable properties. Most lookups return the mapped text when the object ID, the table
 * and the code all exist, and the code itself otherwise. GetDHCPStatus and GetWifiRadioMode return
 * a whole table or null instead.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using RennoNor.MitaLix.Common;
using static RennoNor.MitaLix.Common.Diagnose;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices
{
    /// <summary>
    /// 状态值映射管理类
    /// </summary>
    public class StatusMappingManage
    {
        /// <summary>
        /// 定义Key-Value
        /// </summary>
        private static Dictionary<string, DeviceHelper> dic = new Dictionary<string, DeviceHelper>();

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static StatusMappingManage()
        {
            // Runs once, on first use of any static member, so the template is loaded before the
            // first lookup. If loading fails, string lookups return their key and the two table
            // getters return null.
            InitStatusMappingManage();
        }

        /// <summary>
        /// 初始化StatusMappingManage服务
        /// </summary>
        public static void InitStatusMappingManage()
        {
            // The template is fetched from TemplateAccess by category and label, and its text must
            // have a Devices root holding Device elements, as Init's XPath expects.
            string strTemplateContent = TemplateAccess.GetTemplateContentByLabel(TemplateCategory.Other, "StatusRelationTable");
            // Calling InitStatusMappingManage again re-reads the template into the same dictionary
            // without clearing it. Devices dropped from the template keep their old tables, while
            // the rest are replaced.
            Init(strTemplateContent);
        }

        /// <summary>
        /// 程序启动初始化
        /// </summary>
        public static void Init(string strXml)
        {
            // One catch guards the whole load. An exception from parsing or from any AddHashValue
            // call stops the loop, and devices added before it stay in the dictionary.
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With a null resolver the parser does not fetch external resources that the XML
                // refers to.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(strXml);
                // The path is absolute, so only Device children of a Devices root are read and
                // Device elements nested elsewhere are ignored.
                XmlNodeList devlist = xmldoc.SelectNodes("/Devices/Device");
                List<XmlNode> nodelist = devlist.Cast<XmlNode>().ToList();

                // An empty list leaves the dictionary unchanged and logs nothing.
                if (nodelist != null && nodelist.Any())
                {
                    foreach (XmlNode item in nodelist)
                    {
                        // Devices are handled in document order, so when two share an objectID the
                        // last one wins.
                        AddHashValue(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Both entries go to the diagnostics singleton at Error grade, the summary line
                // first and then the exception detail.
                Singleton.WriteMsg("[RELEASE @ ERROR]\tStatusRelationTable load error!", DiagnoseGrade.Error, true);
                Singleton.WriteException(ex, DiagnoseGrade.Error, true);
            }
        }

        /// <summary>
        /// Builds one DeviceHelper from a Device element and stores it. Example: objectID="X"
        /// type="T" TelnetStatus="1:A,2:B" gives dic["X"].TelnetStatus with "1"→"A" and "2"→"B",
        /// and every other table stays null.
        /// </summary>
        private static void AddHashValue(XmlNode item)
        {
            DeviceHelper dh = new DeviceHelper();
            // objectID and type are required. Without either, the indexer yields null, and the
            // NullReferenceException reaches Init's catch and ends the load.
            dh.ObjectID = item.Attributes["objectID"].Value;
            dh.Type = item.Attributes["type"].Value;

            // The loop also visits objectID and type, so they are skipped by exact, case-sensitive
            // name.
            foreach (XmlAttribute xa in item.Attributes)
            {
                string key = xa.Name;
                if (key == "objectID" || key == "type") continue;
                // An empty attribute splits into one empty piece, which fails the two-part test
                // below, logs a warning and leaves the property null.
                string[] values = xa.Value.Split(',');

                // Names match without regard to case, so telnetstatus fills TelnetStatus. An
                // attribute that matches no property is dropped silently, with no warning.
                PropertyInfo pi = dh.GetType().GetProperty(key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (pi != null && pi.CanWrite)
                {
                    // A fresh table is built per attribute. If two attributes differ only in case,
                    // both reach the same property, and the later one replaces the earlier table
                    // when it has any valid pair.
                    Hashtable ht = new Hashtable();
                    foreach (string value in values)
                    {
                        var arr = value.Split(':');
                        // A pair needs exactly one colon. "1:A" is kept, while "1", "1:A:B" and
                        // the empty piece after a trailing comma are logged and skipped.
                        if (arr.Length == 2)
                        {
                            // Hashtable.Add throws ArgumentException on a repeated key within one
                            // attribute, such as "1:A,1:B", and that ends the whole load in Init.
                            // Neither side is trimmed, so "1: A" maps "1" to " A".
                            ht.Add(value.Split(':')[0], value.Split(':')[1]);
                        }
                        else
                        {
                            // The message names the device's type and objectID and quotes the
                            // whole attribute, not only the bad piece. It is written at Error
                            // grade.
                            Singleton.WriteMsg(string.Format("[RELEASE @ WARNING]StatusRelationTable设备{0}({1})状态字段【\"{2}\"的\"{3}\"值异常】", dh.Type, dh.ObjectID, xa.Name, xa.Value), DiagnoseGrade.Error, true);
                        }
                    }
                    // The property is set only when at least one pair parsed, so a fully malformed
                    // attribute leaves it null rather than empty.
                    if (ht.Count > 0)
                        pi.SetValue(dh, Convert.ChangeType(ht, pi.PropertyType), null);
                }
            }
            // Indexer assignment rather than Add, so a repeated objectID replaces the earlier
            // device instead of throwing.
            dic[dh.ObjectID] = dh;
        }

        /// <summary>
        /// 功能：元搜索状态DHCP值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static Hashtable GetDHCPStatus(string strOID)
        {
            // Returns the whole DHCPStatus table, or null for an unknown object ID or when the
            // template gave no valid pairs. The reference is the one the dictionary stores, so
            // changes a caller makes show in later reads.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "DHCPStatus", dic[strOID].DHCPStatus);
                return dic[strOID].DHCPStatus;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 功能：元搜索状态Telnet值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetTelnetStatus(string strOID, string strKey)
        {
            // The string getters share one rule: an unknown object ID, a null table or a code
            // missing from the table all return strKey. With TelnetStatus="1:A,2:B", key "2" gives
            // "B" and key "7" gives "7".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "TelnetStatus", dic[strOID].TelnetStatus);
                Hashtable ht = dic[strOID].TelnetStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    // A null strOID throws ArgumentNullException from dic.ContainsKey. A null
                    // strKey throws from ht.ContainsKey only when the table exists.
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：元搜索状态Web值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetWebStatus(string strOID, string strKey)
        {
            // With WebStatus="0:A,1:B", key "1" returns "B" and key "2" returns "2".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "WebStatus", dic[strOID].WebStatus);
                Hashtable ht = dic[strOID].WebStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    // ToString on a stored string returns it as is, so the result is exactly the
                    // text after the colon in the template.
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：元搜索状态LLDP值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetLLDPStatus(string strOID, string strKey)
        {
            // The device check comes first, so an object ID missing from the template returns
            // strKey without reading any table.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "LLDPStatus", dic[strOID].LLDPStatus);
                Hashtable ht = dic[strOID].LLDPStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：元搜索状态Trap值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetTrapStatus(string strOID, string strKey)
        {
            // A device whose element had no TrapStatus attribute, or only malformed pairs, holds
            // null here and passes every code through.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "TrapStatus", dic[strOID].TrapStatus);
                Hashtable ht = dic[strOID].TrapStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：元搜索状态TrapServer值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetTrapServerStatus(string strOID, string strKey)
        {
            // TrapServerStatus is a separate table from TrapStatus, so the same code can map to
            // different text in each.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "TrapServerStatus", dic[strOID].TrapServerStatus);
                Hashtable ht = dic[strOID].TrapServerStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：元搜索状态Syslog值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetSyslogStatus(string strOID, string strKey)
        {
            // Example: with SyslogStatus="1:A" under object ID "X", ("X","1") gives "A", and
            // ("Y","1") gives "1" when "Y" is not in the template.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SyslogStatus", dic[strOID].SyslogStatus);
                Hashtable ht = dic[strOID].SyslogStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：元搜索状态SyslogServer值的转换
        /// 日期：2014-10-17
        /// </summary>
        public static string GetSyslogServerStatus(string strOID, string strKey)
        {
            // Each call reads the dictionary when it runs, so after a reload the answer follows
            // the replaced device's new table.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SyslogServerStatus", dic[strOID].SyslogServerStatus);
                Hashtable ht = dic[strOID].SyslogServerStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：PoE功率
        /// 日期：2014-10-17
        /// </summary>
        public static string GetPoEPowerLimitList(string strOID, string strKey)
        {
            // The result is always a string: a mapped value is returned as the template's text,
            // and an unmapped code is returned as given.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "PoEPowerLimitList", dic[strOID].PoEPowerLimitList);
                Hashtable ht = dic[strOID].PoEPowerLimitList;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：PoE功能的状态
        /// 日期：2014-10-17
        /// </summary>
        public static string GetPoEState(string strOID, string strKey)
        {
            // Matching is exact and case-sensitive on strings, so "01" and "1" are different codes
            // unless the template lists both.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "PoEState", dic[strOID].PoEState);
                Hashtable ht = dic[strOID].PoEState;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：PoE功率优先级
        /// 日期：2014-10-17
        /// </summary>
        public static string GetPoEPowerPriority(string strOID, string strKey)
        {
            // A template entry "2:" stores an empty string, so key "2" returns "" rather than the
            // code.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "PoEPowerPriority", dic[strOID].PoEPowerPriority);
                Hashtable ht = dic[strOID].PoEPowerPriority;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：Radio模式
        /// 日期：2014-10-18
        /// </summary>
        public static Hashtable GetWifiRadioMode(string strOID)
        {
            // No fallback to a key here: the table itself or null comes back, so callers must
            // handle null.
            if (dic.ContainsKey(strOID))
            {
                 return dic[strOID].WifiRadioMode; 
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 功能：SSID安全模式
        /// 日期：2014-10-18
        /// </summary>
        public static string GetSSIDSecurityMode(string strOID, string strKey)
        {
            // Keys keep spaces from the template. "1:A, 2:B" stores " 2", so a lookup of "2" falls
            // back to "2".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SSIDSecurityMode", dic[strOID].SSIDSecurityMode);
                Hashtable ht = dic[strOID].SSIDSecurityMode;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }


        /// <summary>
        /// 功能：无线模块状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioStatus(string strOID, string strKey)
        {
            // Example: RadioStatus="0:A,1:B" and key "0" give "A". An object ID with no entry
            // gives "0".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioStatus", dic[strOID].RadioStatus);
                Hashtable ht = dic[strOID].RadioStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：终端状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetVAPStatus(string strOID, string strKey)
        {
            // Neither argument is trimmed or case-folded, so strOID must equal the template's
            // objectID exactly.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "VAPStatus", dic[strOID].VAPStatus);
                Hashtable ht = dic[strOID].VAPStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：关联无线终端
        /// 日期：2014-10-18
        /// </summary>
        public static string GetAssociatedClientStatus(string strOID, string strKey)
        {
            // Exceptions from a null argument are not caught here and reach the caller.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "AssociatedClientStatus", dic[strOID].AssociatedClientStatus);
                Hashtable ht = dic[strOID].AssociatedClientStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：SSID状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetSSIDStatus(string strOID, string strKey)
        {
            // An entry such as ":A" is kept with an empty key, so an empty strKey then maps to
            // "A".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SSIDStatus", dic[strOID].SSIDStatus);
                Hashtable ht = dic[strOID].SSIDStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：供应商ID
        /// 日期：2014-10-18
        /// </summary>
        public static string GetVendorId(string strOID, string strKey)
        {
            // Values cannot contain a colon or a comma, because such entries are split apart or
            // dropped at load. The text returned is the single piece after the colon.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "VendorId", dic[strOID].VendorId);
                Hashtable ht = dic[strOID].VendorId;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：发现理由
        /// 日期：2014-10-18
        /// </summary>
        public static string GetDiscoveryReason(string strOID, string strKey)
        {
            // The same object ID can map a code here and pass it through unmapped in another
            // table, because each table is filled only from its own attribute.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "DiscoveryReason", dic[strOID].DiscoveryReason);
                Hashtable ht = dic[strOID].DiscoveryReason;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：AP状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetAPStatus(string strOID, string strKey)
        {
            // With APStatus="1:A,2:B,3:C", key "3" gives "C" and key "4" gives "4".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "APStatus", dic[strOID].APStatus);
                Hashtable ht = dic[strOID].APStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：代码下载状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetCodeDownloadStatus(string strOID, string strKey)
        {
            // When the table is null, the inner else is reached through the null test without
            // calling ContainsKey.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "CodeDownloadStatus", dic[strOID].CodeDownloadStatus);
                Hashtable ht = dic[strOID].CodeDownloadStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：频道带宽
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioChannelBandwidth(string strOID, string strKey)
        {
            // Code and result are both strings, so a bandwidth code is never parsed as a number
            // here.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioChannelBandwidth", dic[strOID].RadioChannelBandwidth);
                Hashtable ht = dic[strOID].RadioChannelBandwidth;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：固定频道等级指标
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioFixedChannelIndicator(string strOID, string strKey)
        {
            // Example: RadioFixedChannelIndicator="0:A" under "X"; ("X","0") is "A" and ("X","")
            // is "".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioFixedChannelIndicator", dic[strOID].RadioFixedChannelIndicator);
                Hashtable ht = dic[strOID].RadioFixedChannelIndicator;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：MCA状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioMCAStatus(string strOID, string strKey)
        {
            // An unknown object ID and an unknown code give the same result, the code itself, so
            // the two cases cannot be told apart from the return value.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioMCAStatus", dic[strOID].RadioMCAStatus);
                Hashtable ht = dic[strOID].RadioMCAStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：固定功率指标
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioFixedPowerIndicator(string strOID, string strKey)
        {
            // The table was filled in attribute order, but lookups depend only on the key, not on
            // that order.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioFixedPowerIndicator", dic[strOID].RadioFixedPowerIndicator);
                Hashtable ht = dic[strOID].RadioFixedPowerIndicator;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：MPA状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioMPAStatus(string strOID, string strKey)
        {
            // A device entry replaced by a reload answers from its new table, and a dropped device
            // keeps answering from its old one.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioMPAStatus", dic[strOID].RadioMPAStatus);
                Hashtable ht = dic[strOID].RadioMPAStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：固定频率动作
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioFixedChannelAction(string strOID, string strKey)
        {
            // With RadioFixedChannelAction="1:A", key "1" gives "A". A key written " 1" with a
            // space does not match and returns " 1".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioFixedChannelAction", dic[strOID].RadioFixedChannelAction);
                Hashtable ht = dic[strOID].RadioFixedChannelAction;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：固定功率动作
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioFixedPowerAction(string strOID, string strKey)
        {
            // A malformed pair in this attribute drops only that pair, so the valid pairs beside
            // it still map.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioFixedPowerAction", dic[strOID].RadioFixedPowerAction);
                Hashtable ht = dic[strOID].RadioFixedPowerAction;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：带宽
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioBandwidth(string strOID, string strKey)
        {
            // This table is separate from RadioChannelBandwidth, so a code can map differently in
            // each.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioBandwidth", dic[strOID].RadioBandwidth);
                Hashtable ht = dic[strOID].RadioBandwidth;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：频播
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRadioBand(string strOID, string strKey)
        {
            // Example: RadioBand="1:A,2:B"; key "2" gives "B" and key "5" gives "5".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RadioBand", dic[strOID].RadioBand);
                Hashtable ht = dic[strOID].RadioBand;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：2.4GHz模式
        /// 日期：2014-10-18
        /// </summary>
        public static string GetWifiRadioMode2dot4(string strOID, string strKey)
        {
            // This table is filled from its own attribute and is independent of the WifiRadioMode
            // table that GetWifiRadioMode returns whole.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "WifiRadioMode2dot4", dic[strOID].WifiRadioMode2dot4);
                Hashtable ht = dic[strOID].WifiRadioMode2dot4;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：5.0GHz模式
        /// 日期：2014-10-18
        /// </summary>
        public static string GetWifiRadioMode5dot0(string strOID, string strKey)
        {
            // Same rule as the 2dot4 getter, read from WifiRadioMode5dot0. A code found only in
            // the other table passes through unchanged.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "WifiRadioMode5dot0", dic[strOID].WifiRadioMode5dot0);
                Hashtable ht = dic[strOID].WifiRadioMode5dot0;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }


        /// <summary>
        /// 功能：开启关联无线终端
        /// 日期：2014-10-18
        /// </summary>
        public static string GetClientAssociatingSwitch(string strOID, string strKey)
        {
            // Example: ClientAssociatingSwitch="0:A,1:B" and key "0" give "A". With no such
            // attribute in the template, "0" comes back.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "ClientAssociatingSwitch", dic[strOID].ClientAssociatingSwitch);
                Hashtable ht = dic[strOID].ClientAssociatingSwitch;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：RF搜索到的附近物理模式AP
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRFScanAPPhysicalMode(string strOID, string strKey)
        {
            // The returned text is the template's, unchanged, with no case change or trimming.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RFScanAPPhysicalMode", dic[strOID].RFScanAPPhysicalMode);
                Hashtable ht = dic[strOID].RFScanAPPhysicalMode;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：RF搜索到的附近AP状态
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRFScanAPStatus(string strOID, string strKey)
        {
            // A duplicate key in this attribute would have stopped the load in Init, so a device
            // present in the dictionary holds at most one text per code.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RFScanAPStatus", dic[strOID].RFScanAPStatus);
                Hashtable ht = dic[strOID].RFScanAPStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：RF搜索到的附近AP的802.11n模式
        /// 日期：2014-10-18
        /// </summary>
        public static string GetRFScanAPDot11nMode(string strOID, string strKey)
        {
            // Example: RFScanAPDot11nMode="1:A" gives "A" for key "1". Any other key, including "1
            // ", is returned as given.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RFScanAPDot11nMode", dic[strOID].RFScanAPDot11nMode);
                Hashtable ht = dic[strOID].RFScanAPDot11nMode;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：生成树状态
        /// 日期：2014-11-04
        /// </summary>
        public static string GetSTPStatus(string strOID, string strKey)
        {
            // SpanningTreeStatusManage.Analyze calls this with the inner XML of the spanning
            // element as strKey, so that text must equal a template key to be mapped.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "STPStatus", dic[strOID].STPStatus);
                Hashtable ht = dic[strOID].STPStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：RMON状态
        /// 日期：2014-11-04
        /// </summary>
        public static string GetRmonStatus(string strOID, string strKey)
        {
            // When no device matches strOID, strKey is returned from the outer else.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "RmonStatus", dic[strOID].RmonStatus);
                Hashtable ht = dic[strOID].RmonStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：安全防护状态
        /// 日期：2014-11-04
        /// </summary>
        public static string GetSafeguardStatus(string strOID, string strKey)
        {
            // Example: SafeguardStatus="0:A,1:B" and key "1" give "B". A key of "2" gives "2".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SafeguardStatus", dic[strOID].SafeguardStatus);
                Hashtable ht = dic[strOID].SafeguardStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：AP模式
        /// 日期：2014-11-04
        /// </summary>
        public static string GetAPMode(string strOID, string strKey)
        {
            // Each device keeps its own table, so one code can map differently for two object IDs.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "APMode", dic[strOID].APMode);
                Hashtable ht = dic[strOID].APMode;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：LACP端口状态
        /// 日期：2014-11-04
        /// </summary>
        public static string GetLACPPortStatus(string strOID, string strKey)
        {
            // A table holding only valid pairs is never empty, because empty tables are not stored
            // at load.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "LACPPortStatus", dic[strOID].LACPPortStatus);
                Hashtable ht = dic[strOID].LACPPortStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：SNTP状态
        /// 日期：2014-11-26
        /// </summary>
        public static string GetSNTPStatus(string strOID, string strKey)
        {
            // Example: SNTPStatus="1:A" under "X" returns "A" for ("X","1") and "1" for ("X","3").
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SNTPStatus", dic[strOID].SNTPStatus);
                Hashtable ht = dic[strOID].SNTPStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：SSH状态
        /// 日期：2014-11-26
        /// </summary>
        public static string GetSSHStatus(string strOID, string strKey)
        {
            // Result and fallback are both strings, so a caller cannot tell from the type whether
            // a mapping happened.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "SSHStatus", dic[strOID].SSHStatus);
                Hashtable ht = dic[strOID].SSHStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：无线开关状态
        /// 日期：2014-12-15
        /// </summary>
        public static string GetWLanSwitchStatus(string strOID, string strKey)
        {
            // If the attribute was empty in the template, the table is null and every key comes
            // back unchanged.
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "WLanSwitchStatus", dic[strOID].WLanSwitchStatus);
                Hashtable ht = dic[strOID].WLanSwitchStatus;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// 功能：设备HW
        /// 日期：2014-12-15
        /// </summary>
        public static string GetHWType(string strOID, string strKey)
        {
            // Example: HWType="1:A,2:B" and key "2" give "B". An object ID not in the template
            // gives "2".
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "HWType", dic[strOID].HWType);
                Hashtable ht = dic[strOID].HWType;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }

        /// <summary>
        /// Maps a code through the PoECurrentState table, returning the mapped text or strKey as
        /// the getters above do.
        /// </summary>
        public static string GetPoECurrentState(string strOID, string strKey)
        {
            if (dic.ContainsKey(strOID))
            {
                printMsg(strOID, "PoECurrentState", dic[strOID].PoECurrentState);
                Hashtable ht = dic[strOID].PoECurrentState;
                if (ht != null && ht.ContainsKey(strKey))
                {
                    return ht[strKey].ToString();
                }
                else
                {
                    return strKey;
                }
            }
            else
            {
                return strKey;
            }
        }


        /// <summary>
        /// 功能：电源描述
        /// </summary>
        public static string GetPowerDescr(string strOID, string strKey)
        {
            // Delegates to Lookup with the PowerDescr selector, giving the mapped text, or strKey
            // when the device, table or code is missing.
            return Lookup(strOID, strKey, d => d.PowerDescr);
        }

        /// <summary>
        /// 功能：电源状态
        /// </summary>
        public static string GetPowerStatus(string strOID, string strKey)
        {
            // Example: PowerStatus="1:A" gives "A" for key "1" and "2" for key "2".
            return Lookup(strOID, strKey, d => d.PowerStatus);
        }

        /// <summary>
        /// 功能：风扇描述
        /// </summary>
        public static string GetFanDescr(string strOID, string strKey)
        {
            // The FanDescr table is chosen by the selector, and Lookup applies the key fallback.
            return Lookup(strOID, strKey, d => d.FanDescr);
        }

        /// <summary>
        /// 功能：风扇状态
        /// </summary>
        public static string GetFanStatus(string strOID, string strKey)
        {
            // An object ID not in the dictionary skips the selector and returns strKey.
            return Lookup(strOID, strKey, d => d.FanStatus);
        }

        /// <summary>
        /// 功能：OSPF邻居状态
        /// </summary>
        public static string GetOspfState(string strOID, string strKey)
        {
            // Example: OspfState="1:A,2:B" and key "2" give "B". A missing table gives "2".
            return Lookup(strOID, strKey, d => d.OspfState);
        }

        /// <summary>
        /// 功能：VPLS运行状态
        /// </summary>
        public static string GetVplsOperStatus(string strOID, string strKey)
        {
            // Lookup reads VplsOperStatus, a table separate from the PW and AC status tables
            // below.
            return Lookup(strOID, strKey, d => d.VplsOperStatus);
        }

        /// <summary>
        /// 功能：VPLS服务类型
        /// </summary>
        public static string GetVplsServiceType(string strOID, string strKey)
        {
            // Result is the text after the colon for a known code, otherwise the code as given.
            return Lookup(strOID, strKey, d => d.VplsServiceType);
        }

        /// <summary>
        /// 功能：VPLS出口VLAN模式
        /// </summary>
        public static string GetVplsEgressVlanMode(string strOID, string strKey)
        {
            // Example: VplsEgressVlanMode="0:A" and key "0" give "A". Key "1" gives "1".
            return Lookup(strOID, strKey, d => d.VplsEgressVlanMode);
        }

        /// <summary>
        /// 功能：VPLS PW类型
        /// </summary>
        public static string GetVplsPwType(string strOID, string strKey)
        {
            // Selects VplsPwType, so codes missing from it pass through unchanged.
            return Lookup(strOID, strKey, d => d.VplsPwType);
        }

        /// <summary>
        /// 功能：VPLS PW运行状态
        /// </summary>
        public static string GetVplsPwOperStatus(string strOID, string strKey)
        {
            // Separate from VplsOperStatus, so the same code may map differently here.
            return Lookup(strOID, strKey, d => d.VplsPwOperStatus);
        }

        /// <summary>
        /// 功能：VPLS AC运行状态
        /// </summary>
        public static string GetVplsAcOperStatus(string strOID, string strKey)
        {
            // Example: VplsAcOperStatus="1:A" gives "A" for "1". Any unlisted code comes back as
            // given.
            return Lookup(strOID, strKey, d => d.VplsAcOperStatus);
        }

        /// <summary>
        /// 功能：端口错误禁用原因
        /// </summary>
        public static string GetErrorDisabled(string strOID, string strKey)
        {
            // Selects ErrorDisabled. ErrDisReason below is a separate table with its own
            // attribute.
            return Lookup(strOID, strKey, d => d.ErrorDisabled);
        }

        /// <summary>
        /// 功能：端口错误禁用原因(G2)
        /// </summary>
        public static string GetErrDisReason(string strOID, string strKey)
        {
            // Example: ErrDisReason="3:C" and key "3" give "C". An object ID with no such
            // attribute gives "3".
            return Lookup(strOID, strKey, d => d.ErrDisReason);
        }

        /// <summary>
        /// 功能：堆叠模式
        /// </summary>
        public static string GetswUnitStackMode(string strOID, string strKey)
        {
            // The attribute name swUnitStackMode in any casing fills this table, and Lookup
            // applies the key fallback.
            return Lookup(strOID, strKey, d => d.swUnitStackMode);
        }

        /// <summary>
        /// 功能：堆叠DLMS许可激活状态
        /// </summary>
        public static string GetswDlmsStackLicenseAcStatus(string strOID, string strKey)
        {
            // Selects swDlmsStackLicenseAcStatus, which is distinct from the swDlmsLicenseAcStatus
            // table below.
            return Lookup(strOID, strKey, d => d.swDlmsStackLicenseAcStatus);
        }

        /// <summary>
        /// 功能：DLMS许可激活状态
        /// </summary>
        public static string GetswDlmsLicenseAcStatus(string strOID, string strKey)
        {
            // Example: swDlmsLicenseAcStatus="1:A" gives "A" for key "1" and "0" for key "0".
            return Lookup(strOID, strKey, d => d.swDlmsLicenseAcStatus);
        }

        private static void printMsg(string oid, string word, Hashtable ht)
        {
        }

        /// <summary>
        /// The mapped text of a code in one of the device's tables, or the code itself when the
        /// device or the code is unknown (the rule of GetTelnetStatus and the lookups beside it).
        /// </summary>
        private static string Lookup(string strOID, string strKey, Func<DeviceHelper, Hashtable> table)
        {
            // The selector runs only for a known object ID. A null table from it is handled the
            // same way as an unknown device.
            Hashtable ht = dic.ContainsKey(strOID) ? table(dic[strOID]) : null;
            // Example: with PowerStatus="1:A", key "1" gives "A", while key "9" or an unknown
            // device gives "9". A null strKey throws only when a table exists.
            return ht != null && ht.ContainsKey(strKey) ? ht[strKey].ToString() : strKey;
        }
    }
}
