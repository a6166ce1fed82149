// Part of the CoreServer stand-in (see Program.cs): the devices operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public APMngInfo GetAPManageInfo(string apId, string switchId)
        {
            throw new NotImplementedException();
        }

        public List<string> GetAPVAPIdsInfo(string deviceId, string selectedAPId, string selectedItem)
        {
            throw new NotImplementedException();
        }

        public List<ClientInfo> GetClientInfosByDevId(string devId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<ClusterDevice> GetClusterDevices(out SimpleDevice master, out string msg, string devId)
        {
            throw new NotImplementedException();
        }

        public CustomDeviceIndentify GetCustomModelByOid(string oID)
        {
            throw new NotImplementedException();
        }

        public string GetDevL1ClassByDevId(string devId)
        {
            throw new NotImplementedException();
        }

        public List<string> GetDevL2Class(bool flag)
        {
            throw new NotImplementedException();
        }

        public PermDevice GetDeviceById(string deviceID)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId, SearchHelper search, bool noFilterRO)
        {
            throw new NotImplementedException();
        }

        public int GetDeviceCurrentPortCount(string deviceID)
        {
            throw new NotImplementedException();
        }

        public List<PortInfo> GetDeviceLatestPortState(string strDeviceId)
        {
            throw new NotImplementedException();
        }

        public List<PortPOEStatusEntity> GetDevicePortPOEStatus(string devId)
        {
            throw new NotImplementedException();
        }

        public Dictionary<string,string> GetDeviceSSID(string devId)
        {
            throw new NotImplementedException();
        }

        public DevSystemInfo GetDeviceSystemInfo(string devId, string devL1Class)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetDevicesByIds(out int pageCount, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetDevicesByIds(out int pageCount, out List<string> noDevIds, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO)
        {
            throw new NotImplementedException();
        }

        public List<LACPLinkAggregationInfoEntity> GetLacpInfoOfDevice(string devId)
        {
            throw new NotImplementedException();
        }

        public int GetManagedAPCount(string devId, string userGroupId, bool managedOnly)
        {
            throw new NotImplementedException();
        }

        public List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public Dictionary<string,string> GetManagedAPRadios(string deviceId, string selectedAPId)
        {
            throw new NotImplementedException();
        }

        public ManagedAPRadioStatisticsInfoEntity GetManagedApRadioStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem)
        {
            throw new NotImplementedException();
        }

        public ManagedAPRadioStatusInfoEntity GetManagedApRadioStatusInfoEntity(string switchID, string aPDeviceId, string selectedItem)
        {
            throw new NotImplementedException();
        }

        public ManagedApStatisticsInfoEntity GetManagedApStatisitcsInfoEntity(string deviceId, string selectedAPId)
        {
            throw new NotImplementedException();
        }

        public ManagedApStatusInfoEntity GetManagedApStatusInfoEntity(out string strManagingSwitchName, out string strManagingSwitchId, string selectedAPId, string deviceId)
        {
            throw new NotImplementedException();
        }

        public ManagedAPVAPStatisticsInfoEntity GetManagedApVAPStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem, string vapId)
        {
            throw new NotImplementedException();
        }

        public List<ManagedAPVAPStatus> GetManagedApVAPStatus(string deviceId, string selectedAPId, string selectedItem)
        {
            throw new NotImplementedException();
        }

        public List<InventoryDevice> GetManagedDeviceList(string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<PermDevice> GetNeedUserMngSwitchOfAPAttached(List<string> devIdsList, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<PermDevice> GetPermDevicesByIds(List<string> ids)
        {
            throw new NotImplementedException();
        }

        public bool GetPingStatiticsInfoOfDevice(out int total, out int down, string devId, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<SimpleDevice> GetSimpleDevicesByIds(List<string> devIdList)
        {
            throw new NotImplementedException();
        }

        public string GetStandloneAPWorkMode(string devId)
        {
            throw new NotImplementedException();
        }

        public List<CanManagedAPInfoEntity> GetSwitchCanManagedAPInfo(string devId)
        {
            throw new NotImplementedException();
        }

        public List<PortTrafficInfo> GetTrafficsByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<VaildAPStateEntity> GetVaildAPStateEntity(string switchId)
        {
            throw new NotImplementedException();
        }

        public List<WirelessSSIDInfoEntity> GetWirelessInfoEntity(string devId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<WirelessRelation> GetWirelessRelation(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper wlsSearch)
        {
            throw new NotImplementedException();
        }

        public void SaveCustomModel(CustomDeviceIndentify model)
        {
            throw new NotImplementedException();
        }

        public List<InterfaceInfoView> SearchInterfaceViewBySearchHelper(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<PortLinkInfo> SearchPortLinkInfo(out int total, int num, int num2, string devId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public void UpdateAppendProp(DevAppendProp model)
        {
            throw new NotImplementedException();
        }

        public void UpdateCustomDevice(PermDevice device)
        {
            throw new NotImplementedException();
        }

        public void UpdateCustomModel(CustomDeviceIndentify model)
        {
            throw new NotImplementedException();
        }

        public void UpdateSNMPInfo(string devId, string version, string userName, string password, string readCommunity, string writeCommunity)
        {
            throw new NotImplementedException();
        }
    }
}
