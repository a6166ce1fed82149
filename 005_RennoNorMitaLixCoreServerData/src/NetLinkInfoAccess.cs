/*
 * Maintains the topology link records in the "Tpo_NetLink" collection, each joining a Source and
 * an Object device with a port on each end and a Kind and LinkMethod. The six-argument
 * SaveOrUpdateNetLinkInfo takes one discovered link and reconciles it with what is stored. It
 * clears a conflicting link on the source port, prunes the links of an AP destination, then
 * updates the existing link between the two devices or inserts a new one. Lookups treat a link as
 * undirected, matching either end, and methods are compared as ordered enum values, where a
 * smaller or equal value replaces a stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.IO;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class NetLinkInfoAccess
    {
        /// <summary>
        /// One collection handle shared by every method, bound by the static constructor.
        /// </summary>
        static MongoCollection<NetLinkInfo> dataCollection;

        static NetLinkInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection =  DataBaseConfig.DataBase.GetCollection<NetLinkInfo>("Tpo_NetLink");
        }

        #region
        /// <summary>
        /// Upserts by device pair, not by the argument's _id: that id is overwritten with a fresh
        /// one when no link joins Source and Object in either direction, or with the stored link's
        /// id so DBSave replaces that document.
        /// </summary>
        public static void SaveOrUpdateNetLinkInfo(NetLinkInfo info)
        {
            if (info != null)
            {
                NetLinkInfo tmpInfo = GetLinkInfoByDevId(info.Source, info.Object);
                if (tmpInfo == null)
                {
                    info._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert(dataCollection, info);
                }
                else
                {
                    info._id = tmpInfo._id;
                    MongoDBOP.DBSave(dataCollection, info);
                }
            }
        }
        /// <summary>
        /// Same as the six-argument overload with compare false, so the forwarding-table check is
        /// never done.
        /// </summary>
        public static void SaveOrUpdateNetLinkInfo(string srcdevId, string dstdevId,
            int srcport, DiscoverLinkMethod method,bool lldp)
        {
            SaveOrUpdateNetLinkInfo(srcdevId,dstdevId,srcport,method,lldp,false);
        }

        public static void SaveOrUpdateNetLinkInfo(string srcdevId, string dstdevId, 
            int srcport, DiscoverLinkMethod method,bool lldp,bool compare)
        {
            // Self-links and links with a missing end are dropped before any lookup.
            if (srcdevId == dstdevId)
                return;
            if (string.IsNullOrEmpty(srcdevId) || string.IsNullOrEmpty(dstdevId))
                return;

            #region 若port不存在此链路
            // The lookup matches srcdevId on either end, so the port may be stored as SourcePort
            // or ObjectPort. A link on that port to some third device is deleted when its method
            // value is greater than or equal to the new one; with a smaller value it keeps the
            // port and this report is discarded.
            NetLinkInfo linkInfoOfPort = GetLinkInfoByDevPort(srcdevId, srcport);
            if (linkInfoOfPort != null && linkInfoOfPort.Source != dstdevId && linkInfoOfPort.Object != dstdevId)
            {
                if (linkInfoOfPort.LinkMethod >= method)
                {
                    DeleteNetLinkInfoByLinkId(linkInfoOfPort._id);
                }
                else
                    return; 
            }
            #endregion

            // Stays true unless the pruning below finds an AP link with a smaller method value
            // whose far port has status 1; false ends the call with nothing written.
            bool apFirstConn = true;
            
            PermDevice dstdev = PermDeviceAccess.GetDeviceById(dstdevId);
            // Only a destination whose DevL1Class is "AP" is pruned; a source AP is not checked.
            if (dstdev != null && dstdev.DevL1Class == "AP")
            {
                List<NetLinkInfo> apLinkInfo = GetLinkInfoByOneDev(dstdevId);
                if (apLinkInfo != null)
                {
                    for (int i = 0; i < apLinkInfo.Count; i++)
                    {
                        // The list also holds any link already joining srcdevId to the AP, so that
                        // link can be deleted here and then created anew further down.
                        if (apLinkInfo[i].LinkMethod >= method)
                        {
                            DeleteNetLinkInfoByLinkId(apLinkInfo[i]._id);
                        }
                        else
                        {
                            // Takes the far end of the link from the AP, Source and SourcePort by
                            // default, or Object and ObjectPort when the AP is the Source.
                            string devid = apLinkInfo[i].Source;
                            int dstport = apLinkInfo[i].SourcePort;
                            if (dstdevId == apLinkInfo[i].Source)
                            {
                                devid = apLinkInfo[i].Object;
                                dstport = apLinkInfo[i].ObjectPort;
                            }

                            // Any status other than 1 on that far port deletes the link; 1 keeps
                            // it.
                            int step = PortInfoAccess.GetPortStatus(devid, dstport);
                            if (step != 1)
                            {
                                DeleteNetLinkInfoByLinkId(apLinkInfo[i]._id);
                            }
                            else
                            {
                                apFirstConn = false;
                            }
                        }
                    }
                }
            }

            if (!apFirstConn)
                return;

            #region 若节点不存在链路
            // The pair is found in either direction, so info.Source may be dstdevId, and the
            // branches below pick the port field on srcdevId's side accordingly.
            NetLinkInfo info = GetLinkInfoByDevId(srcdevId, dstdevId);
            if (info != null)
            {
                #region 若此节点关系已存在
                // Replaced only by an equal or stronger method, so the later method <= info.LinkMethod
                // test still compares against the stored method.
                if (method <= info.LinkMethod)
                    info.LinkMethod = method;
                // With lldp set, the reported port is written onto srcdevId's side first. When
                // both stored ports are main ports of LACP aggregations, the link is saved as LACP
                // and the call ends before the port comparison.
                if (lldp)
                {
                    if (info.Source == srcdevId)
                    {
                        info.SourcePort = srcport;
                    }
                    else
                    {
                        info.ObjectPort = srcport;
                    }

                    LACPLinkAggregationInfoEntity srcaggrinfo = LACPLinkAggregationInfoEntityAccess.GetLacpLinkInfoByMainPort(info.Source, info.SourcePort);
                    LACPLinkAggregationInfoEntity dstaggrinfo = LACPLinkAggregationInfoEntityAccess.GetLacpLinkInfoByMainPort(info.Object, info.ObjectPort);

                    if (srcaggrinfo != null && dstaggrinfo != null)
                    {
                        info.Kind = LinkLineKind.LACP;
                        MongoDBOP.DBSave(dataCollection, info);
                        return;
                    }
                }

                if (info.Source == srcdevId)
                {
                    if (info.SourcePort != srcport)
                    {
                        // Port statuses on srcdevId decide the change. Old and new both 1 makes
                        // the link STP and keeps both ports, only the new one 1 moves the link to
                        // it as Common, and otherwise the port moves only when the method value is
                        // not greater than the stored one.
                        int oldstep = PortInfoAccess.GetPortStatus(srcdevId, info.SourcePort);
                        int newstep = PortInfoAccess.GetPortStatus(srcdevId, srcport);
                        if (oldstep == 1 && newstep == 1)
                        {
                            info.Kind = LinkLineKind.STP;
                            if (info.SourceLACPPort == null)
                            {
                                info.SourceLACPPort = new List<int>();
                            }
                            // Port 0 and duplicates are kept out of the list, for example stored
                            // port 3 and new port 5 give SourceLACPPort [3, 5] and SourcePort 5.
                            if (!info.SourceLACPPort.Contains(info.SourcePort) && info.SourcePort != 0)
                            {
                                info.SourceLACPPort.Add(info.SourcePort);
                            }
                            if (!info.SourceLACPPort.Contains(srcport) && srcport != 0)
                            {    
                                info.SourceLACPPort.Add(srcport);
                            }   
                            info.SourcePort = srcport;
                            MongoDBOP.DBSave(dataCollection, info);
                            return;
                        }
                        else if (oldstep != 1 && newstep == 1)
                        {
                            info.Kind = LinkLineKind.Common;
                            info.SourcePort = srcport;
                        }
                        else if (method <= info.LinkMethod)
                        {
                            info.Kind = LinkLineKind.Common;
                            info.SourcePort = srcport;
                        }
                    }
                }
                else
                {
                    if (info.ObjectPort != srcport)
                    {
                        // Same three-way choice as on the Source side, applied to ObjectPort and
                        // ObjectLACPPort because srcdevId is stored as the Object here.
                        int oldstep = PortInfoAccess.GetPortStatus(srcdevId, info.ObjectPort);
                        int newstep = PortInfoAccess.GetPortStatus(srcdevId, srcport);
                        if (oldstep == 1 && newstep == 1)
                        {
                            info.Kind = LinkLineKind.STP;
                            if (info.ObjectLACPPort == null)
                            {
                                info.ObjectLACPPort = new List<int>();
                            }
                            if (!info.ObjectLACPPort.Contains(info.ObjectPort) && info.ObjectPort != 0)
                            {
                                info.ObjectLACPPort.Add(info.ObjectPort);
                            }
                            if (!info.ObjectLACPPort.Contains(srcport) && srcport != 0)
                            {
                                info.ObjectLACPPort.Add(srcport);
                            }   
                            info.ObjectPort = srcport;
                            MongoDBOP.DBSave(dataCollection, info);
                            return;
                        }
                        else if (oldstep != 1 && newstep == 1)
                        {
                            info.Kind = LinkLineKind.Common;
                            info.ObjectPort = srcport;
                        }
                        else if (method <= info.LinkMethod)
                        {
                            info.Kind = LinkLineKind.Common;
                            info.ObjectPort = srcport;
                        }
                    }

                    // 在不同方式下验证连通性
                    if (compare && info.SourcePort != 0 && info.ObjectPort != 0 && info.LinkMethod != DiscoverLinkMethod.LLDP)
                    {
                        // Runs only in this Object-side branch, with both ports known and a
                        // non-LLDP method. If the forwarding entries of the two ports share any
                        // MAC, the link is deleted instead of saved.
                        FDBInfo srconn = FDBInfoAccess.GetPortFDBInfo(info.Source, info.SourcePort);
                        FDBInfo dstconn = FDBInfoAccess.GetPortFDBInfo(info.Object, info.ObjectPort);
                        if (srconn != null && dstconn != null && srconn.MAC != null && dstconn.MAC != null
                                && dstconn.MAC.Any() && srconn.MAC.Intersect(dstconn.MAC).Any())
                        {
                            DeleteNetLinkInfoByLinkId(info._id);
                            return;
                        }
                    }
                }
                // Replaces the whole stored document with the updated copy.
                MongoDBOP.DBSave(dataCollection, info);
            }
            #endregion
            else
            {
                #region 此节点关系不存在
                // A new link is oriented from srcdevId to dstdevId with only SourcePort set.
                // ObjectPort keeps its default until a later call names dstdevId as the source and
                // takes the Object-side branch.
                NetLinkInfo newinfo = new NetLinkInfo();
                newinfo._id = Helper.GetMongoId();
                newinfo.Source = srcdevId;
                newinfo.Object = dstdevId;
                newinfo.Kind = LinkLineKind.Common;
                newinfo.SourcePort = srcport;
                newinfo.LinkMethod = method;
                MongoDBOP.DBInsert(dataCollection, newinfo);
                #endregion
            }
            #endregion
        }

        public static List<NetLinkInfo> GetAllNetLinkInfos()
        {
            return MongoDBOP.DBToList(dataCollection.AsQueryable());
        }

        /// <summary>
        /// Neighbour ids in both directions: Object ids where devId is Source, then Source ids
        /// where it is Object, or null for an empty devId. When one query yields nothing, the other
        /// list is returned unchanged.
        /// </summary>
        public static List<string> GetLinkDevIdOfDev(string devId)
        {
            if (string.IsNullOrEmpty(devId))
                return null;

            List<string> topoDevId = MongoDBOP.DBToList(dataCollection.AsQueryable()
                       .Where(t => (t.Source == devId)).Select(t => t.Object));
            List<string> topoDevId2 = MongoDBOP.DBToList(dataCollection.AsQueryable()
                       .Where(t => (t.Object == devId)).Select(t => t.Source));
            if (topoDevId == null || topoDevId.Count < 1)
                return topoDevId2;
            else if (topoDevId2 == null || topoDevId2.Count < 1)
                return topoDevId;
            topoDevId.AddRange(topoDevId2);
            return topoDevId;
        }

        /// <summary>
        /// Both ends are checked because the same port can be stored as either SourcePort or
        /// ObjectPort.
        /// </summary>
        public static List<NetLinkInfo> GetLinkInfosByDevPort(string devId, int port)
        {
            return MongoDBOP.DBToList(dataCollection.AsQueryable().Where(link =>
                   (link.Source == devId && link.SourcePort == port) ||
                   (link.Object == devId && link.ObjectPort == port)));
        }

        public static List<NetLinkInfo> GetSTPLinkInfos()
        {
            List<NetLinkInfo> linkInfos = MongoDBOP.DBToList(dataCollection.AsQueryable().Where(link => link.Kind == LinkLineKind.STP));
            return linkInfos;
        }

        /// <summary>
        /// Does nothing when no stored link has info._id; otherwise the argument itself replaces
        /// the stored document.
        /// </summary>
        public static void UpdateNetLinkInfo(NetLinkInfo info)
        {
            if (info != null)
            {
                NetLinkInfo tmpinfo = NetLinkInfoAccess.GetNetLinkInfoById(info._id);
                if (tmpinfo != null)
                {
                    tmpinfo.Kind = info.Kind;
                    MongoDBOP.DBSave(dataCollection, info);
                }
            }
        }
        #endregion

        /// <summary>
        /// The link between the two devices, stored in either direction; null when there is none.
        /// </summary>
        public static NetLinkInfo GetLinkInfoByDevId(string devId1, string devId2)
        {
            List<NetLinkInfo> links = MongoDBOP.DBToList(dataCollection.AsQueryable().Where(link =>
                   (link.Source == devId1 && link.Object == devId2) ||
                   (link.Source == devId2 && link.Object == devId1)));
            // If several records join the pair, the first one the query returns is used.
            return links != null ? links.FirstOrDefault() : null;
        }

        /// <summary>
        /// The link that ends at the device's port, on either end; null when there is none.
        /// </summary>
        public static NetLinkInfo GetLinkInfoByDevPort(string devId, int port)
        {
            List<NetLinkInfo> links = GetLinkInfosByDevPort(devId, port);
            return links != null ? links.FirstOrDefault() : null;
        }

        /// <summary>
        /// Every link with the device on either end.
        /// </summary>
        public static List<NetLinkInfo> GetLinkInfoByOneDev(string devId)
        {
            return MongoDBOP.DBToList(dataCollection.AsQueryable().Where(link => link.Source == devId || link.Object == devId));
        }

        public static NetLinkInfo GetNetLinkInfoById(string linkId)
        {
            List<NetLinkInfo> links = MongoDBOP.DBToList(dataCollection.AsQueryable().Where(link => link._id == linkId));
            return links != null ? links.FirstOrDefault() : null;
        }

        public static void DeleteNetLinkInfoByLinkId(string linkId)
        {
            if (!string.IsNullOrEmpty(linkId))
            {
                // An empty id is ignored, so nothing is removed.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("_id", linkId));
            }
        }
    }
}
