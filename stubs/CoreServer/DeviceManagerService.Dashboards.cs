// Part of the CoreServer stand-in (see Program.cs): the dashboards operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public CustomDash CreateDashBoard(CustomDash dash, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public Widget CreateWidget(Widget widget)
        {
            throw new NotImplementedException();
        }

        public bool DeleteDash(string dashId, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public bool DeleteWidget(string widgetId)
        {
            throw new NotImplementedException();
        }

        public List<WirelessAccessPointsInfoSensor> GetCustomDashAPStatus(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashStaticsValue> GetCustomDashAuthMode(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetCustomDashCPU(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashStaticsValue> GetCustomDashClientCount(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public int GetCustomDashCountByName(string userGroupId, string name)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetCustomDashCustomSensor(string devId, string userGroupId, string sensorId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<CustomDash> GetCustomDashList(string usrGroupId)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetCustomDashMemory(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetCustomDashPing(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetCustomDashPortErrorPacket(string devId, int port, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetCustomDashPortTraffic(string devId, int port, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashStaticsValue> GetCustomDashProtocol(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashStaticsValue> GetCustomDashSSIDName(string devId, string userGroupId, string name, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetCustomDashWirelessErrorPacket(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetCustomDashWirelessTrafficByte(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetCustomDashWirelessTrafficPacket(string devId, string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public DashboardInfo GetDashboardInfo(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public DevRealtimeInfo GetDevRealtimeInfo(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<DashDevWorkStatus> GetDeviceWorkStatus(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<EventStatics> GetGeneralEvent(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetGeneralTop10CPU(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetGeneralTop10ErrorPacket(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashEvent> GetGeneralTop10Event(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetGeneralTop10Mem(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<RegionPosition> GetPositionOfDash2(RegionKind kind, string dashId)
        {
            throw new NotImplementedException();
        }

        public List<RegionPosition> GetPositionsOfDash(RegionKind kind, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetTop10APByteTraffic(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetTop10APPacketTraffic(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetTop10PortTraffic(string userGroupId, DataTimeSpan span, string direction)
        {
            throw new NotImplementedException();
        }

        public int GetWidgetCountByName(string dashId, string name)
        {
            throw new NotImplementedException();
        }

        public List<Widget> GetWidgetList(string dashId)
        {
            throw new NotImplementedException();
        }

        public List<APClientStatics> GetWirelessAPStatusStatistics(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public Dictionary<string,int> GetWirelessAuthModeStatistics(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<EventStatics> GetWirelessEvent(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashStaticsValue> GetWirelessProtocolStatistics(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSSID> GetWirelessSSIDClientStatistics(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetWirelessTop10CPU(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardTraffic> GetWirelessTop10ErrorPacket(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashEvent> GetWirelessTop10Event(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetWirelessTop10Mem(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public void SettingDashPosition(List<RegionPosition> dp, RegionKind userGroup, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public void SettingDashPosition2(List<RegionPosition> paraWidget, RegionKind customDash, string dashId)
        {
            throw new NotImplementedException();
        }

        public bool UpdateDash(string dashId, string name, string desc, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public bool UpdateWidgetName(string widgetId, string widgetName)
        {
            throw new NotImplementedException();
        }
    }
}
