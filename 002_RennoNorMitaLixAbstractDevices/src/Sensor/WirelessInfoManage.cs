/*
 * Builds a list of WirelessInfoEntity from device result XML, using the path mapping for this OID
 * under "Sensor_WirelessInfo". Single-value entries are read first: the primary SSID MAC and up to
 * three MSSID MACs go into a string list. Tables are then handled in mapping order. A table with
 * primarySsidMac fills a hashtable of MAC ranges keyed by ifIndex. A table with vapId enriches
 * entities that already exist. The first other table that is present creates the entities, and
 * later ones merge into them. SetValue copies the mapped attributes onto an entity and uses the
 * MAC list and hashtable to fill RadioMac and SSIDMac, so MAC data only reaches rows handled after
 * it is gathered. Any exception returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;
using System.Collections;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class WirelessInfoManage
    {

        public static List<WirelessInfoEntity> Analyze(string strResultXml, string strOID)
        {
            try
            {
                List<WirelessInfoEntity> lstWirelessInfo = new List<WirelessInfoEntity>();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                // EntryList maps logical names to Entry paths. Each Table in TableList has a Path
                // and Items, which map logical names to the attribute names used on its Item rows.
                PathHelper pathHelper = PathMappingManage.GetPathHelper(strOID, "Sensor_WirelessInfo");
                // Counts the generic tables whose element was found; rows create new entities only
                // while it is still 0.
                int i = 0;
                WirelessInfoEntity WirelessInfo = null;

                // Maps ifIndex to SSIDMACEntity; it stays null unless a primarySsidMac table has
                // already been processed.
                Hashtable macLists = null;
                // Holds scalar MACs in the fixed order primary, mssid1, mssid2, mssid3, and
                // SetValue indexes it by ssidIndex - 1. A skipped entry shifts later ones down, so
                // if mssid1 is missing, list[1] holds the mssid2 MAC.
                List<string> list = null;

                #region Entry
                if (pathHelper.EntryList != null && pathHelper.EntryList.Count > 0)
                {
                    Entry entry = null;
                    list = new List<string>();
                    // Entry paths start with "./", and the Replace turns them into "Device/..."
                    // paths for the XmlDocument; only elements that pass XmlUtils.IsEffective add
                    // a value.
                    if (pathHelper.EntryList.ContainsKey("primarySsidMac"))
                    {
                        entry = pathHelper.EntryList["primarySsidMac"] as Entry;
                        XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, entry.Path);
                        if (AllElements != null && XmlUtils.IsEffective(AllElements))
                        {
                            list.Add(xmlDoc.SelectSingleNode(entry.Path.Replace(".", "Device")).InnerXml);
                        }
                    }
                    if (pathHelper.EntryList.ContainsKey("mssid1MacAddress"))
                    {
                        entry = pathHelper.EntryList["mssid1MacAddress"] as Entry;
                        XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, entry.Path);
                        if (AllElements != null && XmlUtils.IsEffective(AllElements))
                        {
                            list.Add(xmlDoc.SelectSingleNode(entry.Path.Replace(".", "Device")).InnerXml);
                        }
                    }
                    if (pathHelper.EntryList.ContainsKey("mssid2MacAddress"))
                    {
                        entry = pathHelper.EntryList["mssid2MacAddress"] as Entry;
                        XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, entry.Path);
                        if (AllElements != null && XmlUtils.IsEffective(AllElements))
                        {
                            list.Add(xmlDoc.SelectSingleNode(entry.Path.Replace(".", "Device")).InnerXml);
                        }
                    }
                    if (pathHelper.EntryList.ContainsKey("mssid3MacAddress"))
                    {
                        entry = pathHelper.EntryList["mssid3MacAddress"] as Entry;
                        XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, entry.Path);
                        if (AllElements != null && XmlUtils.IsEffective(AllElements))
                        {
                            list.Add(xmlDoc.SelectSingleNode(entry.Path.Replace(".", "Device")).InnerXml);
                        }
                    }
                }
                #endregion

                #region Table
                if (pathHelper.TableList != null && pathHelper.TableList.Count > 0)
                {
                    foreach (Table table in pathHelper.TableList)
                    {
                        // The MAC-range table is checked first, so a table that maps both
                        // primarySsidMac and vapId is treated as a MAC table.
                        if (table.Items.ContainsKey("primarySsidMac"))
                        {
                            XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, table.Path);
                            if (AllElements != null)
                            {
                                // A new hashtable replaces any earlier one, so only the last MAC
                                // table that is found is kept.
                                macLists = new Hashtable();
                                foreach (XElement x in AllElements.Elements("Item"))
                                {
                                    SSIDMACEntity entity = new SSIDMACEntity();
                                    if (table.Items.ContainsKey("ifIndex") && x.Attribute(table.Items["ifIndex"].ToString()) != null)
                                        entity.Index = CommonUtils.ObjectToInt32(x.Attribute(table.Items["ifIndex"].ToString()).Value);
                                    if (table.Items.ContainsKey("primarySsidMac") && x.Attribute(table.Items["primarySsidMac"].ToString()) != null)
                                        entity.PrimarySsidMac = x.Attribute(table.Items["primarySsidMac"].ToString()).Value;
                                    if (table.Items.ContainsKey("ssidMacAddressStart") && x.Attribute(table.Items["ssidMacAddressStart"].ToString()) != null)
                                        entity.SSIDMacAddressStart = x.Attribute(table.Items["ssidMacAddressStart"].ToString()).Value;
                                    if (table.Items.ContainsKey("ssidMacAddressEnd") && x.Attribute(table.Items["ssidMacAddressEnd"].ToString()) != null)
                                        entity.SSIDMacAddressEnd = x.Attribute(table.Items["ssidMacAddressEnd"].ToString()).Value;

                                    // Hashtable.Add throws on a duplicate key, which makes Analyze
                                    // return null. Rows without ifIndex all get Index 0, so two
                                    // such rows collide.
                                    macLists.Add(entity.Index, entity);
                                }
                            }
                        }
                        else if (table.Items.ContainsKey("vapId"))
                        {
                            XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, table.Path);
                            if (AllElements != null)
                            {
                                // Rows are ordered by the apVapRadio value as a string, so "10"
                                // sorts before "2". A row without that attribute throws and makes
                                // Analyze return null. q is deferred and is re-evaluated by each
                                // Count and TakeWhile below.
                                var q = from ele in AllElements.Elements("Item") orderby ele.Attribute("apVapRadio").Value select ele;
                                int index = 0;
                                foreach (XElement x in q)
                                {
                                    // Rows without a radioId attribute are skipped and do not
                                    // advance index, although q.Count() still counts them.
                                    if (x.Attribute(table.Items["radioId"].ToString()) != null)
                                    {
                                        WirelessInfoEntity wirelessTemp = null;
                                        // When the VAP row count equals the entity count, rows
                                        // match entities by position; otherwise a row picks the
                                        // entity with the same RadioId at its position among that
                                        // radio's rows, and a row past the matches is skipped.
                                        if (q.Count() == lstWirelessInfo.Count)
                                        {
                                            wirelessTemp = lstWirelessInfo[index];
                                        }
                                        else
                                        {
                                            string radioId = x.Attribute(table.Items["radioId"].ToString()).Value;
                                            // Counts earlier rows in sorted order with the same
                                            // radioId. For rows A, A, B and entities with RadioId
                                            // A, B, A, the second A row gets radioIndex 1 and is
                                            // matched to the third entity.
                                            int radioIndex = q.TakeWhile(e => e != x).Count(e => e.Attribute(table.Items["radioId"].ToString()) != null && e.Attribute(table.Items["radioId"].ToString()).Value == radioId);
                                            wirelessTemp = lstWirelessInfo.FindAll(o => ((WirelessSSIDInfoEntity)o).RadioId == radioId).ElementAtOrDefault(radioIndex);
                                        }
                                        if (wirelessTemp != null)
                                        {
                                            SetValue(wirelessTemp, table, x, strOID, macLists, list);
                                        }
                                        index++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            XElement AllElements = XmlUtils.GetXElementByPath(strResultXml, table.Path);
                            if (AllElements != null)
                            {
                                foreach (XElement x in AllElements.Elements("Item"))
                                {
                                    // A later table updates every entity whose Index equals the
                                    // row's ifIndex. Failing that, it updates every entity whose
                                    // InterfaceName contains the row's radioId, so radioId "1"
                                    // matches both "wlan1" and "wlan10".
                                    if (i > 0)
                                    {
                                        foreach (WirelessInfoEntity entity in lstWirelessInfo)
                                        {
                                            if (table.Items.ContainsKey("ifIndex") && x.Attribute(table.Items["ifIndex"].ToString()) != null && entity.Index == CommonUtils.ObjectToInt32(x.Attribute(table.Items["ifIndex"].ToString()).Value))
                                            {
                                                SetValue(entity, table, x, strOID, macLists, list);
                                            }
                                            else if (table.Items.ContainsKey("radioId") && x.Attribute(table.Items["radioId"].ToString()) != null && !table.Items.ContainsKey("vapId") && entity.InterfaceName != null && entity.InterfaceName.Contains(x.Attribute(table.Items["radioId"].ToString()).Value))
                                            {
                                                SetValue(entity, table, x, strOID, macLists, list);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Only the first present generic table creates entities. A
                                        // row is kept only when SetValue accepts it, which rejects
                                        // an empty SSID name.
                                        WirelessInfo = new WirelessInfoEntity();
                                        if (SetValue(WirelessInfo, table, x, strOID, macLists, list))
                                            lstWirelessInfo.Add(WirelessInfo);
                                    }

                                }
                                // The counter advances once per table, and only when its element
                                // is found, so if the first generic table is absent the next one
                                // creates the entities.
                                i++;
                            }
                        }
                    }
                }
                #endregion

                return lstWirelessInfo;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Copies each mapped attribute that is present on the row onto the entity, then derives
        /// RadioMac and SSIDMac from the row, macLists or list. It returns false only for an empty
        /// ssidName. The order of steps matters: RadioBand is set before wifiMode reads it, and the
        /// row's own radioMac is set before the fallbacks.
        /// </summary>
        private static bool SetValue(WirelessInfoEntity entity, Table table, XElement xe, string strOID, Hashtable macLists, List<string> list)
        {
            // ssidName is checked first, so an empty name rejects the row before any other field
            // is written; SSIDName itself has already been assigned.
            if (table.Items.ContainsKey("ssidName") && xe.Attribute(table.Items["ssidName"].ToString()) != null)
            {
                ((WirelessSSIDInfoEntity)entity).SSIDName = xe.Attribute(table.Items["ssidName"].ToString()).Value;
                if (string.IsNullOrEmpty(((WirelessSSIDInfoEntity)entity).SSIDName)) return false;
            }
            if (table.Items.ContainsKey("ifIndex") && xe.Attribute(table.Items["ifIndex"].ToString()) != null)
                entity.Index = CommonUtils.ObjectToInt32(xe.Attribute(table.Items["ifIndex"].ToString()).Value);
            if (table.Items.ContainsKey("ssidState") && xe.Attribute(table.Items["ssidState"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).SSIDState = CommonUtils.GetStatus(StatusMappingManage.GetSSIDStatus(strOID, xe.Attribute(table.Items["ssidState"].ToString()).Value));
            if (table.Items.ContainsKey("primarySsid") && xe.Attribute(table.Items["primarySsid"].ToString()) != null)
                entity.PrimarySsid = xe.Attribute(table.Items["primarySsid"].ToString()).Value;
            if (table.Items.ContainsKey("ssidAuthenticationMode") && xe.Attribute(table.Items["ssidAuthenticationMode"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).SSIDAuthenticationMode = StatusMappingManage.GetSSIDSecurityMode(strOID, xe.Attribute(table.Items["ssidAuthenticationMode"].ToString()).Value);
            if (table.Items.ContainsKey("radioBand") && xe.Attribute(table.Items["radioBand"].ToString()) != null)
                entity.RadioBand = StatusMappingManage.GetRadioBand(strOID, xe.Attribute(table.Items["radioBand"].ToString()).Value);
            if (table.Items.ContainsKey("wifiMode") && xe.Attribute(table.Items["wifiMode"].ToString()) != null)
            {
                // Without a general mode table for this OID, the mode table is chosen by
                // RadioBand, which must already be set by this row or an earlier one. Any band
                // other than "2.4GHz" or "5.0GHz" leaves WifiMode unchanged. With a general table,
                // a value it does not contain also leaves WifiMode unchanged.
                if (StatusMappingManage.GetWifiRadioMode(strOID) == null)
                {
                    if (entity.RadioBand == "2.4GHz")
                    {
                        ((WirelessSSIDInfoEntity)entity).WifiMode = StatusMappingManage.GetWifiRadioMode2dot4(strOID, xe.Attribute(table.Items["wifiMode"].ToString()).Value);
                    }

                    if (entity.RadioBand == "5.0GHz")
                    {
                        ((WirelessSSIDInfoEntity)entity).WifiMode = StatusMappingManage.GetWifiRadioMode5dot0(strOID, xe.Attribute(table.Items["wifiMode"].ToString()).Value);
                    }
                }
                else if (StatusMappingManage.GetWifiRadioMode(strOID).ContainsKey(xe.Attribute(table.Items["wifiMode"].ToString()).Value))
                {
                    ((WirelessSSIDInfoEntity)entity).WifiMode = StatusMappingManage.GetWifiRadioMode(strOID)[xe.Attribute(table.Items["wifiMode"].ToString()).Value].ToString();
                }
            }
            if (table.Items.ContainsKey("radioId") && xe.Attribute(table.Items["radioId"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).RadioId = xe.Attribute(table.Items["radioId"].ToString()).Value;
            if (table.Items.ContainsKey("radioState") && xe.Attribute(table.Items["radioState"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).RadioState = CommonUtils.GetStatus(StatusMappingManage.GetRadioStatus(strOID, xe.Attribute(table.Items["radioState"].ToString()).Value));
            if (table.Items.ContainsKey("radioName") && xe.Attribute(table.Items["radioName"].ToString()) != null)
                entity.RadioName = xe.Attribute(table.Items["radioName"].ToString()).Value;
            if (table.Items.ContainsKey("radioMac") && xe.Attribute(table.Items["radioMac"].ToString()) != null)
                entity.RadioMac = xe.Attribute(table.Items["radioMac"].ToString()).Value;
            if (table.Items.ContainsKey("vapId") && xe.Attribute(table.Items["vapId"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).VapId = xe.Attribute(table.Items["vapId"].ToString()).Value;
            // vapState comes after ssidState, so when a row maps both, the VAP status overwrites
            // SSIDState.
            if (table.Items.ContainsKey("vapState") && xe.Attribute(table.Items["vapState"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).SSIDState = CommonUtils.GetStatus(StatusMappingManage.GetVAPStatus(strOID, xe.Attribute(table.Items["vapState"].ToString()).Value));
            if (table.Items.ContainsKey("interfaceName") && xe.Attribute(table.Items["interfaceName"].ToString()) != null)
                entity.InterfaceName = xe.Attribute(table.Items["interfaceName"].ToString()).Value;
            if (table.Items.ContainsKey("ssidMac") && xe.Attribute(table.Items["ssidMac"].ToString()) != null)
                ((WirelessSSIDInfoEntity)entity).SSIDMac = xe.Attribute(table.Items["ssidMac"].ToString()).Value;
            if (table.Items.ContainsKey("radioChannel") && xe.Attribute(table.Items["radioChannel"].ToString()) != null)
            {
                int result = 0;
                if (int.TryParse(xe.Attribute(table.Items["radioChannel"].ToString()).Value, out result))
                    ((WirelessSSIDInfoEntity)entity).Channel = result;
            }
            if (table.Items.ContainsKey("apMode") && xe.Attribute(table.Items["apMode"].ToString()) != null)
                entity.ApMode = StatusMappingManage.GetAPMode(strOID, xe.Attribute(table.Items["apMode"].ToString()).Value);
            // When no row gave a radio MAC, the MAC-range row for this Index wins. Only when
            // macLists is empty does the first scalar MAC apply.
            if (entity.RadioMac == null)
            {
                if (macLists != null && macLists.Count > 0)
                {
                    // Left unset if macLists holds no row for this Index.
                    SSIDMACEntity radioMacEntry = macLists[entity.Index] as SSIDMACEntity;
                    if (radioMacEntry != null)
                        entity.RadioMac = radioMacEntry.PrimarySsidMac;
                }
                else if (list != null && list.Count > 0)
                {
                    entity.RadioMac = list[0];
                }
            }
            // ssidIndex 1 takes the primary MAC, and n > 1 takes list[n - 1] or is derived from
            // the range start. An index outside the list throws, and Analyze returns null.
            if (table.Items.ContainsKey("ssidIndex") && xe.Attribute(table.Items["ssidIndex"].ToString()) != null)
            {
                int i = CommonUtils.ObjectToInt32(xe.Attribute(table.Items["ssidIndex"].ToString()).Value);
                if (i == 1)
                {
                    if (list != null && list.Count > 0)
                    {
                        ((WirelessSSIDInfoEntity)entity).SSIDMac = list[0];
                    }
                    else if (macLists != null && macLists.Count > 0 && macLists[entity.Index] != null)
                    {
                        ((WirelessSSIDInfoEntity)entity).SSIDMac = (macLists[entity.Index] as SSIDMACEntity).PrimarySsidMac;
                    }
                }
                else
                {
                    if (list != null && list.Count > 0)
                    {
                        ((WirelessSSIDInfoEntity)entity).SSIDMac = list[i - 1];
                    }
                    else if (macLists != null && macLists.Count > 0 && macLists[entity.Index] != null)
                    {
                        SSIDMACEntity en = macLists[entity.Index] as SSIDMACEntity;
                        // An all-zero range start and end gives the all-zero MAC, without deriving
                        // one.
                        if (en.SSIDMacAddressStart == "00:00:00:00:00:00" && en.SSIDMacAddressEnd == "00:00:00:00:00:00")
                        {
                            ((WirelessSSIDInfoEntity)entity).SSIDMac = "00:00:00:00:00:00";
                        }
                        else
                        {
                            // The start MAC's last character is offset by ssidIndex - 2, so index
                            // 2 gets the start address itself. For a start ending in "3" and
                            // ssidIndex 4, the offset gives 3 + 2 = 5, and the last character
                            // becomes "5".
                            int last = CommonUtils.ObjectToInt32(CommonUtils.HexToTen(en.SSIDMacAddressStart.Substring(en.SSIDMacAddressStart.Length - 1, 1)));
                            last = last + i - 2;
                            string str = CommonUtils.TenToHex(last.ToString());
                            // A result longer than one character carries: its first character is
                            // added to the value of the second-last character, and its last
                            // character becomes the new final one.
                            if (str.Length > 1)
                            {
                                int last1 = CommonUtils.ObjectToInt32(CommonUtils.HexToTen(en.SSIDMacAddressStart.Substring(en.SSIDMacAddressStart.Length - 2, 1)));
                                ((WirelessSSIDInfoEntity)entity).SSIDMac = string.Format("{0}{1}{2}", en.SSIDMacAddressStart.Substring(0, en.SSIDMacAddressStart.Length - 2), CommonUtils.TenToHex((last1 + CommonUtils.ObjectToInt32(str.Substring(0, 1))).ToString()), str.Substring(str.Length - 1, 1));
                            }
                            else
                            {
                                ((WirelessSSIDInfoEntity)entity).SSIDMac = en.SSIDMacAddressStart.Substring(0, en.SSIDMacAddressStart.Length - 1) + str;
                            }
                        }
                    }
                }
                ((WirelessSSIDInfoEntity)entity).SSIDIndex = i;
            }
            if (((WirelessSSIDInfoEntity)entity).SSIDMac != null)
                ((WirelessSSIDInfoEntity)entity).SSIDMac = ((WirelessSSIDInfoEntity)entity).SSIDMac.ToUpper();
            // SSIDMac is upper-cased only when set, so a row that never set it keeps null.
            return true;
        }
    }

    /// <summary>
    /// Holds one row of the MAC-range table: its ifIndex, the primary SSID MAC, and the first and
    /// last MSSID MACs from which per-SSID MACs are derived.
    /// </summary>
    public class SSIDMACEntity
    {
        public int Index { get; set; }
        public string PrimarySsidMac { get; set; }
        public string SSIDMacAddressStart { get; set; }
        public string SSIDMacAddressEnd { get; set; }
    }
}
