/*
 * Turns a device's XML query result into one ClusterInfoEntity that describes the switch's cluster
 * membership and its known peers. Each scalar field is found twice: first as an XElement to test
 * that it is present and valid, then read from an XmlDocument built from the same string. The peer
 * table is read straight from the XElement's Item children. Values that need device-specific
 * interpretation, such as the vendor ID, are passed to StatusMappingManage together with the OID.
 * Any exception during parsing makes the method return null instead of a partial entity.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class ClusterInfoManage
    {
        /// <summary>
        /// Fields whose element is absent or rejected by XmlUtils.IsEffective keep whatever default
        /// ClusterInfoEntity gives them, and the entity is still returned.
        /// </summary>
        public static ClusterInfoEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                ClusterInfoEntity cluster = new ClusterInfoEntity();

                // The XElement path starts below the root, while the matching SelectSingleNode
                // query spells out the Device root, so both address the same element. If the first
                // lookup succeeds but the second finds nothing, the InnerXml access throws and the
                // catch returns null.
                XElement treeRootPGI = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Cluster/wsPeerGroupId");
                if (treeRootPGI != null && XmlUtils.IsEffective(treeRootPGI))
                {
                    cluster.PeerGroupId =xmlDoc.SelectSingleNode("Device/Profile/Sensor_Cluster/wsPeerGroupId").InnerXml;
                }

                XElement treeRootCCI = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Cluster/wsClusterControllerIndicator");
                if(treeRootCCI != null && XmlUtils.IsEffective(treeRootCCI))
                {
                    // Only the exact text "1" counts as true; "0", "2" or an empty value all give
                    // false.
                    cluster.ClusterControllerIndicator = xmlDoc.SelectSingleNode("Device/Profile/Sensor_Cluster/wsClusterControllerIndicator").InnerXml == "1";
                }

                XElement treeRootCC = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Cluster/wsClusterController");
                if (treeRootCC != null && XmlUtils.IsEffective(treeRootCC))
                {
                    cluster.ClusterController =xmlDoc.SelectSingleNode("Device/Profile/Sensor_Cluster/wsClusterController").InnerXml;
                }

                XElement treeRootPSE = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Cluster/wsPeerStatusEntry");
                if(treeRootPSE != null && XmlUtils.IsEffective(treeRootPSE))
                {
                    // PeerList stays unassigned when the peer table is missing or ineffective.
                    // When the table is present, PeerList becomes a list, which is empty if the
                    // table has no Item children.
                    cluster.PeerList = new List<PeerSwitchInfo>();
                    foreach(XElement xe in treeRootPSE.Elements("Item"))
                    {
                        PeerSwitchInfo peerSwitch = new PeerSwitchInfo();
                        if(xe.Attribute("wsPeerIpAddress") != null)
                        {
                            peerSwitch.PeerIpAddress = xe.Attribute("wsPeerIpAddress").Value;
                        }

                        if (xe.Attribute("wsPeerClusterControllerIndicator") != null)
                        {
                            peerSwitch.PeerClusterControllerIndicator = xe.Attribute("wsPeerClusterControllerIndicator").Value == "1";
                        }

                        if (xe.Attribute("wsPeerTotalPeerSwitches") != null)
                        {
                            peerSwitch.PeerTotalPeerSwitches = xe.Attribute("wsPeerTotalPeerSwitches").Value;
                        }

                        if (xe.Attribute("wsPeerVendorId") != null)
                        {
                            peerSwitch.PeerVendorId = StatusMappingManage.GetVendorId(strOID, xe.Attribute("wsPeerVendorId").Value);
                        }

                        if (xe.Attribute("wsPeerProtocolVersion") != null)
                        {
                            peerSwitch.PeerProtocolVersion = xe.Attribute("wsPeerProtocolVersion").Value;
                        }

                        if (xe.Attribute("wsPeerSoftwareVersion") != null)
                        {
                            peerSwitch.PeerSoftwareVersion = xe.Attribute("wsPeerSoftwareVersion").Value;
                        }

                        if (xe.Attribute("wsPeerDiscoveryReason") != null)
                        {
                            // Maps the code to a label: "1" gives "ip-poll", and every other
                            // value, for example "2", gives "l2-poll".
                            peerSwitch.PeerDiscoveryReason = xe.Attribute("wsPeerDiscoveryReason").Value == "1" ? "ip-poll" : "l2-poll";
                        }

                        if (xe.Attribute("wsPeerAge") != null)
                        {
                            peerSwitch.PeerAge = CommonUtils.ConvertDeviceTimeFormat(xe.Attribute("wsPeerAge").Value);
                        }

                        if (xe.Attribute("wsPeerManagedAPCount") != null)
                        {
                            peerSwitch.PeerManagedAPCount = CommonUtils.ObjectToInt32(xe.Attribute("wsPeerManagedAPCount").Value);
                        }

                        cluster.PeerList.Add(peerSwitch);
                    }
                }

                return cluster;
            }
            catch
            {
                return null;
            }
        }
    }
}
