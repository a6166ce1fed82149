// Part of the CoreServer stand-in (see Program.cs): the events operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public void AddTrapMap(TrapMap targetTrapMap)
        {
            throw new NotImplementedException();
        }

        public void ChangeNotificationStatus(string notificationId, bool state)
        {
            throw new NotImplementedException();
        }

        public TrapOIDCompareResult CheckTrapOID(string newValue, TrapOIDType oidType)
        {
            throw new NotImplementedException();
        }

        public void DeletaTrapMap(string trapOID)
        {
            throw new NotImplementedException();
        }

        public bool ExistNotificationName(string name, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<string> GetAllofLogAction()
        {
            throw new NotImplementedException();
        }

        public List<EventDetail> GetCriticalEventsByDeviceId(string did, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<SimpleDevice> GetDeviceApplyedNotification(out int deviceCount, int pageIndex, int pageSize, List<string> taskIdList, SearchHelper devSearch)
        {
            throw new NotImplementedException();
        }

        public List<DeviceEventView> GetDeviceEventViewDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, string filterProbeSN, bool unreadOnly, string userGroupId, SearchHelper systemEvtSearch)
        {
            throw new NotImplementedException();
        }

        public List<SensorEventView> GetEventDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, FilterKind filterKind, string filterId, int eventType, string userGroupId, SearchHelper search, string culture)
        {
            throw new NotImplementedException();
        }

        public List<SensorEventView> GetEventDetail2(out int pageCount, out int totalRecord, int pageIndex, int pageSize, int eventType, string devId, string userGroupId, SearchHelper search, string culture)
        {
            throw new NotImplementedException();
        }

        public List<EventDetail> GetEventsOfDeviceByEventLevel(List<int> arg, string str, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<EventDetailView> GetEventsOfSubnetByEventLevel(List<int> arg, string str, string userGroupId, int num)
        {
            throw new NotImplementedException();
        }

        public List<EventDetail> GetHistoryEventDetailByEventId(out int pageCount, int pageIndex, int pageSize, string eventId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<TaskResult> GetResultListByNotificationId(out bool more, string notificationId, int count, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<SysLog> GetSyslogSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public TrapMap GetTrapMap(string trapmapId)
        {
            throw new NotImplementedException();
        }

        public List<TrapMap> GetTrapMapList(out int totalRecord, int pageIndex, int pageSize, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<TrapLog> GetTrapSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public bool HasHistoryRecordsOfSyslog(string devId, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public bool HasHistoryRecordsOfTrap(string devId, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public void ReadDeviceEvent(List<string> selectedIDs)
        {
            throw new NotImplementedException();
        }

        public void ReadEvent(List<string> eventIds)
        {
            throw new NotImplementedException();
        }

        public List<SysLog> SearchSysLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<SysLog> SearchSysLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<SystemLog> SearchSystemLog(out int pageCount, out bool msgFlag, int pageIndex, int pageSize, UserContext ctx, SearchHelper searchSlog)
        {
            throw new NotImplementedException();
        }

        public List<TrapLog> SearchTrapLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<TrapLog> SearchTrapLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }
    }
}
