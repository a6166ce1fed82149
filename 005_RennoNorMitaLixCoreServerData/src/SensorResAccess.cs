/*
 * Loads sensor type definitions from an XML resource into sensorDic, keyed first by culture and
 * then by SensorType, and answers lookups from it. The static field culture is shared state:
 * InitResAccess loads the resource chosen by culture and stores the result under that key. The
 * methods that take a culture load a missing one by setting culture and then calling
 * InitResAccess, so that call also switches the table used by every method without a culture
 * parameter. For example, GetSensorName(t, "zh-tw") followed by SensorIsBuiltIn(t) answers from
 * the zh-tw table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using RennoNor.MitaLix.CoreServerData.Properties;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ResAccess
    {
        private static Dictionary<string,Dictionary<SensorType,SensorHelper>> sensorDic = new Dictionary<string,Dictionary<SensorType,SensorHelper>>();
        /// <summary>
        /// The field starts as "en-us", so the static constructor always loads the English table
        /// first.
        /// </summary>
        public static string culture = "en-us";
        static ResAccess()
        {
            InitResAccess();
        }

        public static void InitResAccess()
        {
            // The new table is built separately and only swapped into sensorDic at the end.
            Dictionary<SensorType, SensorHelper> tempDic = new Dictionary<SensorType, SensorHelper>();
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(LoadResources());
            XmlNodeList xnl = xd.SelectNodes("/SensorTypes/Item");
            foreach (XmlNode xn in xnl)
            {
                SensorType type;
                // An Item whose type attribute does not parse as a SensorType is skipped without
                // notice.
                if (Enum.TryParse(xn.Attributes["type"].Value, out type))
                {
                    SensorHelper sh = new SensorHelper();
                    // Only unit is optional: a missing required attribute throws
                    // NullReferenceException, and a flag other than "true" or "false"
                    // (case-insensitive) makes bool.Parse throw, aborting the whole load.
                    sh.IsBuiltIn = bool.Parse(xn.Attributes["isBuiltIn"].Value);
                    sh.CustomBuilt = bool.Parse(xn.Attributes["customBuilt"].Value);
                    sh.IsStatistic = bool.Parse(xn.Attributes["isStatistics"].Value);
                    sh.Name = xn.Attributes["name"].Value;
                    sh.AvailableFor = xn.Attributes["availableFor"].Value;
                    sh.Description = xn.Attributes["description"].Value;
                    sh.MngAP = bool.Parse(xn.Attributes["MngAP"].Value);                   

                    if (xn.Attributes["unit"] != null)
                    {
                        sh.Unit = xn.Attributes["unit"].Value;
                    }

                    // Each child node adds one value-to-name pair; the Hashtable is created on the
                    // first child, so an item with no children keeps SensorChannel null, and a
                    // repeated value makes Add throw.
                    foreach (XmlNode xn2 in xn.ChildNodes)
                    {
                        if (sh.SensorChannel == null)
                        {
                            sh.SensorChannel = new Hashtable();
                        }
                        sh.SensorChannel.Add(xn2.Attributes["value"].Value, xn2.Attributes["name"].Value);
                    }

                    // A later Item with the same type replaces the earlier one instead of
                    // throwing.
                    tempDic[type] = sh;
                }
            }

            // This replaces any table already stored for the culture.
            sensorDic[culture] = tempDic;
        }

        public static string GetSensorName(SensorType type, string strCulture)
        {
            // A null or empty culture falls back to "en-us".
            strCulture = string.IsNullOrEmpty(strCulture) ? "en-us" : strCulture;
            // An unknown culture such as "fr-fr" falls to the default branch of LoadResources, so
            // the English text is stored under the key "fr-fr".
            if (!sensorDic.ContainsKey(strCulture))
            {
                culture = strCulture;
                InitResAccess();
            }

            if (sensorDic[strCulture].ContainsKey(type))
            {
                return sensorDic[strCulture][type].Name;
            }

            return null;
        }

        /// <summary>
        /// This and the similar lookups below read the table of the current culture field and
        /// return null when the type has no entry.
        /// </summary>
        public static bool? SensorIsCustomBuilt(SensorType type)
        {
            if (sensorDic[culture].ContainsKey(type))
            {
                return sensorDic[culture][type].CustomBuilt;
            }
            return null;
        }      

        public static bool? MngAPSupportSensor(SensorType type)
        {
            if (sensorDic[culture].ContainsKey(type))
            {
                return sensorDic[culture][type].MngAP;
            }
            return null;
        }

        public static bool? SensorIsBuiltIn(SensorType type)
        {
            if (sensorDic[culture].ContainsKey(type))
            {
                return sensorDic[culture][type].IsBuiltIn;
            }
            return null;
        }

        public static bool? SensorIsStatistic(SensorType type)
        {
            if (sensorDic[culture].ContainsKey(type))
            {
                return sensorDic[culture][type].IsStatistic;
            }
            return null;
        }


        /// <summary>
        /// The sensor types flagged isStatistics in the sensor definitions.
        /// </summary>
        public static List<SensorType> GetStatisticSensor()
        {
            List<SensorType> sensorTypeEntity = new List<SensorType>();
            // The result follows the dictionary's enumeration order, not the order of the XML.
            foreach (SensorType item in sensorDic[culture].Keys)
            {
                if (sensorDic[culture][item].IsStatistic)
                {
                    sensorTypeEntity.Add(item);
                }
            }

            return sensorTypeEntity;
        }

        public static string GetSensorUnit(SensorType type)
        {
            if (sensorDic[culture].ContainsKey(type))
            {
                return sensorDic[culture][type].Unit;
            }
            return null;
        }

        public static string GetAvailableFor(SensorType type)
        {
            if (sensorDic[culture].ContainsKey(type))
            {
                return sensorDic[culture][type].AvailableFor;
            }
            return null;
        }

        public static string GetDescription(SensorType type, string strCulture)
        {
            strCulture = string.IsNullOrEmpty(strCulture) ? "en-us" : strCulture;
            if (!sensorDic.ContainsKey(strCulture))
            {
                culture = strCulture;
                InitResAccess();
            }

            if (sensorDic[strCulture].ContainsKey(type))
            {
                return sensorDic[strCulture][type].Description;
            }

            return null;
        }

        public static Hashtable GetSensorParaHash(SensorType type, string strCulture)
        {
            strCulture = string.IsNullOrEmpty(strCulture) ? "en-us" : strCulture;
            if (!sensorDic.ContainsKey(strCulture))
            {
                culture = strCulture;
                InitResAccess();
            }

            if (sensorDic[strCulture].ContainsKey(type))
            {
                return sensorDic[strCulture][type].SensorChannel;
            }

            return null;
        }
        
        /// <summary>
        /// This always reads the "en-us" table loaded by the static constructor, whatever the
        /// current culture is.
        /// </summary>
        public static List<SensorType> GetCustomBuiltList(bool customBuilt)
        {
            List<SensorType> tList = null;
            if (sensorDic["en-us"] != null)
            {
                tList = new List<SensorType>();
                foreach (KeyValuePair<SensorType, SensorHelper> item in sensorDic["en-us"])
                {
                    if (item.Value.CustomBuilt == customBuilt)
                    {
                        tList.Add(item.Key);
                    }
                }
            }

            return tList;
        }

        /// <summary>
        /// This returns the stored dictionary itself rather than a copy, so changes made by the
        /// caller alter later lookups.
        /// </summary>
        public static Dictionary<SensorType, SensorHelper> GetDictionary()
        {
            Dictionary<SensorType, SensorHelper> tempDic = null;
            if (sensorDic[culture]!=null)
            {
                tempDic = sensorDic[culture];
            }
            return tempDic;
        }

        /// <summary>
        /// Only "zh-cn" and "zh-tw" have their own resources; every other culture string gets the
        /// English one.
        /// </summary>
        private static string LoadResources()
        {
            switch (culture)
            {
                case "zh-cn":
                    return Resources.SensorRes_zh_cn;
                case "zh-tw":
                    return Resources.SensorRes_zh_tw;
                default:
                    return Resources.SensorRes_en_us;
            }
        }
    }

    /// <summary>
    /// One parsed Item: its flags, name, unit, availability text and description, plus
    /// SensorChannel mapping each child's value attribute to its name attribute.
    /// </summary>
    public class SensorHelper
    {
        public String Name { get; set; }
        public bool CustomBuilt { get; set; }
        public bool IsBuiltIn { get; set; }
        public bool MngAP { get; set; }
        public bool IsStatistic { get; set; }       
        public string Unit { get; set; }        
        public string AvailableFor { get; set; }
        public string Description { get; set; }
        public Hashtable SensorChannel { get; set; }
    }
}
