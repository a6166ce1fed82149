// Part of the CoreServer stand-in (see Program.cs): the topology operations of IDeviceManager
// (topology canvases and links, panel canvases with their racks, the user's event filters).
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public void AddDeviceIntoRank(List<string> devIds, string rankId)
        {
            // Appended after the devices the rack holds; a device already in it stays where it is.
            Data.Rank rank = DtRows<Data.Rank>(DtRankTable, r => r._id == rankId).FirstOrDefault();
            if (rank == null || devIds == null)
            {
                return;
            }
            Data.PanelCanvas panel = (Data.PanelCanvasAccess.GetCanvasByIds(new List<string> { rank.PanelId }) ?? new List<Data.PanelCanvas>()).FirstOrDefault();
            List<Data.RankDevRelation> held = DtRows<Data.RankDevRelation>(DtRankDevTable, r => r.RankId == rankId);
            int position = held.Any() ? held.Max(r => r.Position) : 0;
            var added = devIds.Where(id => !string.IsNullOrEmpty(id) && held.All(r => r.DevId != id)).Distinct()
                .Select(id => new Data.RankDevRelation { _id = Data.Helper.GetMongoId(), DevId = id, RankId = rankId, Position = ++position }).ToList();
            if (added.Any())
            {
                Data.MongoDBOP.DBBatchInsert(Data.DataBaseConfig.DataBase.GetCollection<Data.RankDevRelation>(DtRankDevTable), added);
                Data.PanelDevRelationAccess.SavePanelDevRelations(added.Select(r => new Data.PanelDevRelation
                {
                    _id = Data.Helper.GetMongoId(), PanelId = rank.PanelId, DevId = r.DevId, UsrGrpId = panel == null ? null : panel.UsrGrpId
                }).ToList());
            }
        }

        public void CreatePanelCanvas(PanelCanvas canvas, UserContext ctx)
        {
            if (canvas == null)
            {
                return;
            }
            Data.PanelCanvas panel = Contract.To<Data.PanelCanvas>(canvas);
            panel.UsrGrpId = panel.UsrGrpId ?? (ctx == null ? null : ctx.CurrentUserGroupId);
            panel.CreateDate = DateTime.Now;
            Data.PanelCanvasAccess.Save(panel);
            DtLog(Data.Constant.LogAction_Create, ctx, panel.Name, Data.LogSource.PanelView);
        }

        public void CreateRank(string rankName, int count, string id)
        {
            // count is the number of racks the panel has, so the new one goes last.
            if (!string.IsNullOrEmpty(id))
            {
                Data.MongoDBOP.DBInsert(Data.DataBaseConfig.DataBase.GetCollection<Data.Rank>(DtRankTable),
                    new Data.Rank { _id = Data.Helper.GetMongoId(), PanelId = id, Name = rankName, Index = count });
            }
        }

        public void CreateTopo(TopoCanvas topo, List<string> list, UserContext ctx)
        {
            // The canvas, a node for each of its devices and the devices' relation to it.
            if (topo == null)
            {
                return;
            }
            Data.TopoCanvas canvas = Contract.To<Data.TopoCanvas>(topo);
            canvas.UsrGrpId = canvas.UsrGrpId ?? (ctx == null ? null : ctx.CurrentUserGroupId);
            canvas.CreateDate = DateTime.Now;
            Data.TopoCanvasAccess.Save(canvas);
            List<string> ids = (list ?? new List<string>()).Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
            if (ids.Any())
            {
                Data.MongoDBOP.DBBatchInsert(Data.DataBaseConfig.DataBase.GetCollection<Data.TopoNode>(DtTopoNodeTable),
                    ids.Select(id => new Data.TopoNode { _id = Data.Helper.GetMongoId(), NodeId = id, TopoId = canvas._id }).ToList());
                Data.TopoDevRelationAccess.SaveTopoDevRelations(ids.Select(id => new Data.TopoDevRelation
                {
                    _id = Data.Helper.GetMongoId(), TopoId = canvas._id, UsrGrpId = canvas.UsrGrpId, DevId = id
                }).ToList());
            }
            DtLog(Data.Constant.LogAction_Create, ctx, canvas.Name, Data.LogSource.Topology);
        }

        public List<DeviceGroup> GetAllGroups()
        {
            return DtRows<Data.DeviceGroupBase>("Dvc_DeviceGroup", g => true).Select(DtGroup).ToList();
        }

        public List<CanvasView> GetCanvasViewOfUser(out int count, int pageIndex, int pageSize, string userGroupId, string devId, SearchHelper search, bool noFilter)
        {
            // The topologies and panels of the group that show the device; with noFilter every one of them.
            List<string> topoIds = Data.TopoNodeAccess.GetTopoIdsByDevId(devId) ?? new List<string>();
            List<string> rankIds = DtRows<Data.RankDevRelation>(DtRankDevTable, r => r.DevId == devId).Select(r => r.RankId).ToList();
            List<string> panelIds = DtRows<Data.Rank>(DtRankTable, r => rankIds.Contains(r._id)).Select(r => r.PanelId).ToList();
            var views = (Data.TopoCanvasAccess.GetTopoOfUsrGrpId(userGroupId) ?? new List<Data.TopoCanvas>()).Where(t => noFilter || topoIds.Contains(t._id))
                .Select(t => new CanvasView { _id = t._id, Name = t.Name, CanvasType = CanvasKind.CustomizedTopo, CreateTime = t.CreateDate })
                .Concat((Data.PanelCanvasAccess.GetAllCanvasByUserId(userGroupId) ?? new List<Data.PanelCanvas>()).Where(p => noFilter || panelIds.Contains(p._id))
                .Select(p => new CanvasView { _id = p._id, Name = p.Name, CanvasType = CanvasKind.PanelView, CreateTime = p.CreateDate }));
            return DtPage(DtSearch(views, search), pageIndex, pageSize, out count);
        }

        public List<string> GetDeviceIdsByPanelCanvasId(string id)
        {
            return DtPanelDeviceIds(id);
        }

        public List<DeviceGroup> GetGroups(out int total, int pageIndex, int pageSize, string workspaceId)
        {
            List<DeviceGroup> groups = (Data.DeviceGroupAccess.GetGroupsInUsrGrp(workspaceId) ?? new List<Data.DeviceGroupBase>()).Select(DtGroup).ToList();
            total = groups.Count;
            return DtPage(groups, pageIndex, pageSize, out _);
        }

        public List<TopoDevice> GetNextStopNodesOfCenterNode(string selectedDevId, int hops, string userGroupId, SearchHelper search)
        {
            // The center and the group's devices reached from it over at most hops links.
            List<Data.PermDevice> group = DtGroupDevices(userGroupId, true);
            if (string.IsNullOrEmpty(selectedDevId) || group.All(d => d._id != selectedDevId))
            {
                return new List<TopoDevice>();
            }
            List<Data.NetLinkInfo> links = Data.NetLinkInfoAccess.GetAllNetLinkInfos() ?? new List<Data.NetLinkInfo>();
            var reached = new List<string> { selectedDevId };
            List<string> edge = reached.ToList();
            for (int hop = 0; hop < hops && edge.Any(); hop++)
            {
                edge = links.Where(l => edge.Contains(l.Source) || edge.Contains(l.Object))
                    .SelectMany(l => new[] { l.Source, l.Object }).Where(id => !reached.Contains(id) && group.Any(d => d._id == id)).Distinct().ToList();
                reached.AddRange(edge);
            }
            return DtTopoDevices(reached.Select(id => group.First(d => d._id == id)), userGroupId, search);
        }

        public PanelCanvasView GetPanelCanvasById(string id)
        {
            Data.PanelCanvas panel = string.IsNullOrEmpty(id) ? null : (Data.PanelCanvasAccess.GetCanvasByIds(new List<string> { id }) ?? new List<Data.PanelCanvas>()).FirstOrDefault();
            return panel == null ? null : DtPanelView(panel);
        }

        public List<PanelCanvasView> GetPanelCanvasOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper search)
        {
            var panels = (Data.PanelCanvasAccess.GetAllCanvasByUserId(userGroupId) ?? new List<Data.PanelCanvas>()).Select(DtPanelView);
            return DtPage(DtSearch(panels, search), num, num2, out pageCount);
        }

        public Dictionary<int, PanelDevice> GetPanelDevicesOfRank(string rankId, string userGroupId)
        {
            // The rack's places with the group's device in each; a place whose device the group does not see is empty (null).
            List<Data.RankDevRelation> places = DtRows<Data.RankDevRelation>(DtRankDevTable, r => r.RankId == rankId).OrderBy(r => r.Position).ToList();
            List<string> ids = places.Select(r => r.DevId).Distinct().ToList();
            List<Data.PermDevice> devices = DtGroupDevices(userGroupId, true).Where(d => ids.Contains(d._id)).ToList();
            Dictionary<string, List<int>> events = DtDeviceEvents(ids, userGroupId);
            var slots = new Dictionary<int, PanelDevice>();
            foreach (Data.RankDevRelation place in places)
            {
                Data.PermDevice d = devices.FirstOrDefault(x => x._id == place.DevId);
                slots[place.Position] = d == null ? null : new PanelDevice { _id = d._id, OID = d.OID, RunStatus = (DeviceRunStatus)(int)d.RunStatus, Events = events.ContainsKey(d._id) ? events[d._id] : new List<int>() };
            }
            return slots;
        }

        public StatisticalInfo GetPanelStatisticalInfo(string panelId)
        {
            // The run states of the panel's devices; a device no longer managed counts as disabled.
            List<string> ids = DtPanelDeviceIds(panelId);
            List<Data.PermDevice> devices = DtAllDevices().Where(d => ids.Contains(d._id)).ToList();
            List<Data.PermDevice> managed = devices.Where(d => d.Managed).ToList();
            return new StatisticalInfo
            {
                Total = devices.Count,
                OnlineCount = managed.Count(d => d.RunStatus == Data.DeviceRunStatus.Online),
                OfflineCount = managed.Count(d => d.RunStatus == Data.DeviceRunStatus.Offline),
                UnknownCount = managed.Count(d => d.RunStatus == Data.DeviceRunStatus.Unknown),
                DisableCount = devices.Count - managed.Count
            };
        }

        public PanelCanvasView GetPanelViewById(string id)
        {
            return GetPanelCanvasById(id);
        }

        public List<Rank> GetRanksOfPanel(string panelId)
        {
            // In Index order, unless the page saved the racks' order as the panel's region positions of kind Rack.
            var ranks = Data.RankAccess.GetRanksOfPanels(new List<string> { panelId });
            List<Data.Rank> list = ranks != null && panelId != null && ranks.ContainsKey(panelId) ? ranks[panelId] : null;
            List<string> order = list == null ? null : DashPositions(Data.RegionKind.Rack, panelId).Select(p => p.Regions).FirstOrDefault(r => r != null);
            if (order != null)
            {
                list = list.OrderBy(r => order.Contains(r._id) ? order.IndexOf(r._id) : order.Count + r.Index).ToList();
            }
            return Contract.ToList<Rank>(list);
        }

        public List<TopoDevice> GetSelectedTopoDevice(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> ids, SearchHelper search)
        {
            ids = ids ?? new List<string>();
            return DtPage(DtTopoDevices(DtGroupDevices(userGroupId, true).Where(d => ids.Contains(d._id)), userGroupId, search), pageIndex, pageSize, out pageCount);
        }

        public List<SelectedDevice> GetSupportPanelViewDevice(out int pageCount, int pageIndex, int pageSize, string id, string userGroupId, SearchHelper search)
        {
            // The group's devices whose model or system information supports the panel view and that the panel does not show yet.
            List<string> shown = DtPanelDeviceIds(id);
            List<string> supported = (Data.DevSystemInfoAccess.GetSupportPanelDevIds() ?? new List<string>())
                .Concat(Data.SwitchSystemInfoAccess.GetSupportPanelDevIds() ?? new List<string>())
                .Concat(Data.WLSwitchSystemInfoAccess.GetSupportPanelDevIds() ?? new List<string>())
                .Concat(Data.APSystemInfoAccess.GetSupportPanelDevIds() ?? new List<string>()).ToList();
            // The device library as stored now (not the cached copy), so that a model added after the start counts.
            List<string> models = (Data.DeviceIdentifyAccess.GetAllIdentifyTool() ?? new List<Data.DeviceIdentify>()).Where(i => i.SupportPanel).Select(i => i.OID).ToList();
            var devices = DtGroupDevices(userGroupId, true).Where(d => !shown.Contains(d._id)
                && (supported.Contains(d._id) || models.Contains(d.OID)));
            return DtPage(DtSelectedDevices(devices, userGroupId, search), pageIndex, pageSize, out pageCount);
        }

        public TreeNodeData GetSysTopoRootNode(string userGroupId)
        {
            // The group, under it the probes that watch its devices, under each probe its devices with their events.
            Data.UserGroup group = DtRows<Data.UserGroup>("Usr_UserGroup", g => g._id == userGroupId).FirstOrDefault();
            if (group == null)
            {
                return null;
            }
            List<Data.PermDevice> devices = DtGroupDevices(userGroupId, true);
            Dictionary<string, List<int>> events = DtDeviceEvents(devices.Select(d => d._id).ToList(), userGroupId);
            List<string> sns = devices.Select(d => d.PBSN ?? string.Empty).Distinct().ToList();
            var probes = Data.ProbeBaseAccess.GetProbeDicBySns(sns) ?? new Dictionary<string, Data.ProbeBase>();
            return new TreeNodeData
            {
                Id = group._id,
                Name = group.Name,
                Events = new List<int>(),
                Children = sns.Select(sn => new TreeNodeData
                {
                    Id = sn,
                    Name = probes.ContainsKey(sn) ? probes[sn].Name : sn,
                    IP = probes.ContainsKey(sn) ? probes[sn].IP ?? probes[sn].ActiveIP : null,
                    Events = new List<int>(),
                    Children = devices.Where(d => (d.PBSN ?? string.Empty) == sn).Select(d => new TreeNodeData
                    {
                        Id = d._id,
                        Name = d.DeviceName ?? string.Empty,
                        IP = d.IP,
                        Events = events.ContainsKey(d._id) ? events[d._id] : new List<int>()
                    }).ToList()
                }).ToList()
            };
        }

        public List<SelectedDevice> GetTopoAutoAnalyseCenterSwitch(string userGroupId, SearchHelper search)
        {
            // The group's switching devices, any of which can center an automatic topology.
            var classes = new[] { "Switch", "Router", "Unified Switch", "Controller", "Wireless Controller" };
            return DtSelectedDevices(DtGroupDevices(userGroupId, true).Where(d => classes.Contains(d.DevL1Class)), userGroupId, search);
        }

        public TopoCanvas GetTopoById(string id)
        {
            return Contract.To<TopoCanvas>(Data.TopoCanvasAccess.GetTopoById(id));
        }

        public List<TopoDevice> GetTopoDeviceByUsrGrpIdExcept(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> exceptIds, SearchHelper search)
        {
            exceptIds = exceptIds ?? new List<string>();
            return DtPage(DtTopoDevices(DtGroupDevices(userGroupId, true).Where(d => !exceptIds.Contains(d._id)), userGroupId, search), pageIndex, pageSize, out pageCount);
        }

        public TopoLineView GetTopoLineDesp(string lineId)
        {
            // The link at the line's first end (the site names a drawn line "devA|port|devB|port", TopoHandler),
            // with its ports by name and the traffic last read on the source port.
            string[] ends = (lineId ?? string.Empty).Split('|');
            int port;
            Data.NetLinkInfo link = ends.Length == 4 && int.TryParse(ends[1], out port) ? Data.NetLinkInfoAccess.GetLinkInfoByDevPort(ends[0], port) : null;
            if (link == null)
            {
                return null;
            }
            Func<string, int, List<int>, Dictionary<int, string>> ports = (devId, port, lacp) => (link.Lacp && lacp != null && lacp.Any() ? lacp : new List<int> { port })
                .Distinct().ToDictionary(p => p, p => Data.PortInfoAccess.GetPortName(devId, p) ?? p.ToString());
            Data.PortTrafficSensor traffic = DtRows<Data.PortTrafficSensor>("Snr_PortTraffic_Real", t => t.DevId == link.Source && t.ifIndex == link.SourcePort)
                .OrderBy(t => t.ExecTime).LastOrDefault();
            return new TopoLineView
            {
                Source = link.Source,
                Object = link.Object,
                SourceGroup = link.SourceLACPGroup,
                ObjectGroup = link.ObjectLACPGroup,
                SourcePort = ports(link.Source, link.SourcePort, link.SourceLACPPort),
                ObjectPort = ports(link.Object, link.ObjectPort, link.ObjectLACPPort),
                BandWidth = link.BandWidth,
                LACP = link.Lacp,
                LACPLineCount = link.Lacp && link.SourceLACPPort != null ? link.SourceLACPPort.Count : 1,
                RX = traffic == null ? 0 : traffic.ReceivedSpeed,
                TX = traffic == null ? 0 : traffic.TransmittedSpeed,
                UpdateTime = traffic == null ? DateTime.MinValue : traffic.ExecTime
            };
        }

        public List<TopoCanvasView> GetToposOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper cusTopoSearch)
        {
            List<Data.TopoCanvas> topos = Data.TopoCanvasAccess.GetTopoOfUsrGrpId(userGroupId) ?? new List<Data.TopoCanvas>();
            var nodes = Data.TopoNodeAccess.GetDevIdsOfTopos(topos.Select(t => t._id).ToList()) ?? new Dictionary<string, List<string>>();
            var views = topos.Select(t => new TopoCanvasView
            {
                _id = t._id,
                Name = t.Name,
                Description = t.Description,
                CenterId = t.CenterId,
                Dock = (DockStyle)(int)t.Dock,
                Events = DtEventLevels(nodes.ContainsKey(t._id) ? nodes[t._id] : new List<string>(), userGroupId)
            });
            return DtPage(DtSearch(views, cusTopoSearch), num, num2, out pageCount);
        }

        public List<int> GetUserPanelEventSetting(string userId)
        {
            Data.UserConfig config = DtUserConfig(userId);
            return DtEventFilter(config == null ? Data.ViewEvent.None : config.PanelEvent);
        }

        public List<int> GetUserTopoEventSetting(out int version, string userId)
        {
            // version: how the user's topology labels its devices (the CaptionType kept with the filter; by IP unless chosen).
            Data.UserConfig config = DtUserConfig(userId);
            version = (int)(config == null || config.TopoCaption == Data.CaptionType.None ? Data.CaptionType.IP : config.TopoCaption);
            return DtEventFilter(config == null ? Data.ViewEvent.None : config.TopoEvent);
        }

        public void UpdateTopo(TopoCanvas topo, UserContext ctx)
        {
            if (topo != null && Data.TopoCanvasAccess.GetTopoById(topo._id) != null)
            {
                Data.TopoCanvasAccess.Update(Contract.To<Data.TopoCanvas>(topo));
                DtLog(Data.Constant.LogAction_Edit, ctx, topo.Name, Data.LogSource.Topology);
            }
        }

        public void UpdateUserPanelEventSetting(string userId, List<int> evts)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return;
            }
            Data.UserConfig config = DtUserConfig(userId);
            if (config == null)
            {
                config = new Data.UserConfig { _id = Data.Helper.GetMongoId(), UserId = userId };
            }
            config.PanelEvent = DtViewEvents.Where(v => evts != null && evts.Contains(v.Value)).Aggregate(Data.ViewEvent.None, (all, v) => all | v.Key);
            Data.MongoDBOP.DBSave(Data.DataBaseConfig.DataBase.GetCollection<Data.UserConfig>(DtUserConfigTable), config);
        }

        #region Topology helpers

        private const string DtRankTable = "Pnl_Rank";
        private const string DtRankDevTable = "Pnl_R_Rank_Canvas";
        private const string DtTopoNodeTable = "Tpo_TopoNode";

        /// <summary>
        /// The users' view settings (UserConfig), which no 005 Access class reads.
        /// </summary>
        private const string DtUserConfigTable = "Usr_Config";

        /// <summary>
        /// The event filters are kept as ViewEvent flags; the site names them by event level.
        /// </summary>
        private static readonly Dictionary<Data.ViewEvent, int> DtViewEvents = new Dictionary<Data.ViewEvent, int>
        {
            { Data.ViewEvent.Info, (int)Data.EventLevelType.Info }, { Data.ViewEvent.Warning, (int)Data.EventLevelType.Warning }, { Data.ViewEvent.Critical, (int)Data.EventLevelType.Critical }
        };

        private const Data.ViewEvent DtAllViewEvents = Data.ViewEvent.Info | Data.ViewEvent.Warning | Data.ViewEvent.Critical;

        /// <summary>
        /// A filter never set (None, as a config the default workspace created holds) shows every level.
        /// </summary>
        private static List<int> DtEventFilter(Data.ViewEvent flags)
        {
            flags = flags == Data.ViewEvent.None ? DtAllViewEvents : flags;
            return DtViewEvents.Where(v => (flags & v.Key) != 0).Select(v => v.Value).OrderBy(v => v).ToList();
        }

        private static Data.UserConfig DtUserConfig(string userId)
        {
            return string.IsNullOrEmpty(userId) ? null : DtRows<Data.UserConfig>(DtUserConfigTable, c => c.UserId == userId).FirstOrDefault();
        }

        /// <summary>
        /// The levels of the current events of each device, as the group sees them.
        /// </summary>
        private static Dictionary<string, List<int>> DtDeviceEvents(List<string> devIds, string userGroupId)
        {
            return (Data.EventAccess.GetEventsByEventIds(devIds, 2, userGroupId) ?? new List<Data.Event>())
                .Where(e => e.EventLevel != Data.EventLevelType.Normal && e.DeviceId != null)
                .GroupBy(e => e.DeviceId).ToDictionary(g => g.Key, g => g.Select(e => (int)e.EventLevel).Distinct().OrderBy(l => l).ToList());
        }

        private static List<int> DtEventLevels(List<string> devIds, string userGroupId)
        {
            return DtDeviceEvents(devIds, userGroupId).Values.SelectMany(l => l).Distinct().OrderBy(l => l).ToList();
        }

        private static List<string> DtPanelDeviceIds(string panelId)
        {
            List<string> rankIds = DtRows<Data.Rank>(DtRankTable, r => r.PanelId == panelId).Select(r => r._id).ToList();
            return Data.RankDevRelationAccess.GetDevIdsInRank(rankIds) ?? new List<string>();
        }

        private static PanelCanvasView DtPanelView(Data.PanelCanvas panel)
        {
            return new PanelCanvasView { _id = panel._id, Name = panel.Name, Description = panel.Description, Events = DtEventLevels(DtPanelDeviceIds(panel._id), panel.UsrGrpId) };
        }

        private static DeviceGroup DtGroup(Data.DeviceGroupBase group)
        {
            return new DeviceGroup { _id = group._id, Name = group.Name, UsrGrpId = group.UsrGrpId };
        }

        /// <summary>
        /// The devices as the topology's device lists show them, searched on the device too.
        /// </summary>
        private static List<TopoDevice> DtTopoDevices(IEnumerable<Data.PermDevice> devices, string userGroupId, SearchHelper search)
        {
            List<Data.PermDevice> list = devices.ToList();
            var groups = DtSelectedDevices(list, userGroupId, null).ToDictionary(s => s._id, s => s.DeviceGroup);
            var probes = Data.ProbeBaseAccess.GetProbeDicBySns(list.Select(d => d.PBSN ?? string.Empty).Distinct().ToList()) ?? new Dictionary<string, Data.ProbeBase>();
            var rows = list.Select(d => new KeyValuePair<TopoDevice, Data.PermDevice>(
                new TopoDevice
                {
                    _id = d._id, ProductName = d.ProductName, IsCustom = d.IsCustom, Managed = d.Managed, DeviceGroup = groups[d._id],
                    Name = d.DeviceName, IP = d.IP, MAC = d.MAC, Model = d.Module, Identify = d.Identified, Location = d.Location,
                    DevL1Class = d.DevL1Class, RunStatus = (DeviceRunStatus)(int)d.RunStatus,
                    ProbeName = probes.ContainsKey(d.PBSN ?? string.Empty) ? probes[d.PBSN ?? string.Empty].Name : null
                }, d));
            return DtSearch(rows, search, p => p.Key, p => p.Value).Select(p => p.Key).ToList();
        }

        /// <summary>
        /// A system log entry for what the user did to a canvas.
        /// </summary>
        private static void DtLog(string action, UserContext ctx, string canvasName, Data.LogSource source)
        {
            Data.SystemLogAccess.WriteLog(action, ctx == null ? null : ctx.UserName, canvasName, ctx == null ? null : ctx.UserId, source);
        }

        #endregion
    }
}
