// Part of the CoreServer stand-in (see Program.cs): the topology operations of IDeviceManager.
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
            throw new NotImplementedException();
        }

        public void CreatePanelCanvas(PanelCanvas canvas, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void CreateRank(string rankName, int count, string id)
        {
            throw new NotImplementedException();
        }

        public void CreateTopo(TopoCanvas topo, List<string> list, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public List<DeviceGroup> GetAllGroups()
        {
            throw new NotImplementedException();
        }

        public List<CanvasView> GetCanvasViewOfUser(out int count, int pageIndex, int pageSize, string userGroupId, string devId, SearchHelper search, bool noFilter)
        {
            throw new NotImplementedException();
        }

        public List<string> GetDeviceIdsByPanelCanvasId(string id)
        {
            throw new NotImplementedException();
        }

        public List<DeviceGroup> GetGroups(out int total, int pageIndex, int pageSize, string workspaceId)
        {
            throw new NotImplementedException();
        }

        public List<TopoDevice> GetNextStopNodesOfCenterNode(string selectedDevId, int hops, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public PanelCanvasView GetPanelCanvasById(string id)
        {
            throw new NotImplementedException();
        }

        public List<PanelCanvasView> GetPanelCanvasOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<PanelDevice> GetPanelDevicesOfRank(string rankId, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public StatisticalInfo GetPanelStatisticalInfo(string panelId)
        {
            throw new NotImplementedException();
        }

        public PanelCanvasView GetPanelViewById(string id)
        {
            throw new NotImplementedException();
        }

        public List<Rank> GetRanksOfPanel(string panelId)
        {
            throw new NotImplementedException();
        }

        public List<TopoDevice> GetSelectedTopoDevice(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> ids, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetSupportPanelViewDevice(out int pageCount, int pageIndex, int pageSize, string id, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public TreeNodeData GetSysTopoRootNode(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetTopoAutoAnalyseCenterSwitch(string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public TopoCanvas GetTopoById(string id)
        {
            throw new NotImplementedException();
        }

        public List<TopoDevice> GetTopoDeviceByUsrGrpIdExcept(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> exceptIds, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public TopoLineView GetTopoLineDesp(string lineId)
        {
            throw new NotImplementedException();
        }

        public List<TopoCanvasView> GetToposOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper cusTopoSearch)
        {
            throw new NotImplementedException();
        }

        public List<int> GetUserPanelEventSetting(string userId)
        {
            throw new NotImplementedException();
        }

        public List<int> GetUserTopoEventSetting(out int version, string userId)
        {
            throw new NotImplementedException();
        }

        public void UpdateTopo(TopoCanvas topo, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void UpdateUserPanelEventSetting(string userId, List<int> evts)
        {
            throw new NotImplementedException();
        }
    }
}
