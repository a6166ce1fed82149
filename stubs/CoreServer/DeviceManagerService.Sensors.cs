// Part of the CoreServer stand-in (see Program.cs): the sensors operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public void ApplyEventProfile(Dictionary<string, List<uint>> devPorts, string userGroupId, string strProfileId)
        {
            throw new NotImplementedException();
        }

        public bool CreateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void DeleteEventProfileInfo(string selectedId, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public bool ExistProfileName(string name, string currentProfileId, string userGroupId, SensorType sensor)
        {
            throw new NotImplementedException();
        }

        public List<CustomSensorView> GetCustomSensorTestResult(out bool isTimeOut, List<string> taskIds)
        {
            throw new NotImplementedException();
        }

        public List<HisCstSensor> GetCustomSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, string selectedNode, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<EventCycleSetting> GetCycleSettings()
        {
            throw new NotImplementedException();
        }

        public List<SimpleDevice> GetDeviceApplyedProfile(out int deviceCount, out int postEventType, int pageIndex, int pageSize, string profileId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public int GetDeviceSensorRefreshCycle(string devId, string userGroupId, SensorType type)
        {
            throw new NotImplementedException();
        }

        public int GetDeviceSensorRefreshCycle2(string devId, string userGroupId, SensorType type, string sensorId)
        {
            throw new NotImplementedException();
        }

        public List<EventProfileView> GetEventProfileBySensorType(out int deviceCount, int pageIndex, int pageSize, SensorType sensorType, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<EventProfileInfo> GetEventProfileInfo(string devId, SensorType sensor, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public EventProfileInfo GetEventProfileInfoById(string sensorProfileInfoId)
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, string> GetOpenedCustomSensorsFromDevice(string devId, string userGroupId, SensorType type)
        {
            throw new NotImplementedException();
        }

        public Dictionary<int,string> GetOpenedPortsBySensor(string userGroupId, string devId, SensorType type)
        {
            throw new NotImplementedException();
        }

        public Dictionary<int,string> GetOpenedPortsOfDevice(string userGroupId, string devId, string profileId)
        {
            throw new NotImplementedException();
        }

        public Dictionary<SensorType,string> GetOpenedSensorsFromDevice(string devId, string userGroupId, string culture)
        {
            throw new NotImplementedException();
        }

        public List<DevSensorProfileRelation> GetRelationsByProfileId(string strProfileId, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public string GetSensorNameBySensorId(string sensorId)
        {
            throw new NotImplementedException();
        }

        public Dictionary<object, object> GetSensorParaHash(SensorType type, string culture)
        {
            throw new NotImplementedException();
        }

        public string GetSensorTypeDescription(SensorType sensorType, string culture)
        {
            throw new NotImplementedException();
        }

        public string GetSensorTypeName(SensorType type, string culture)
        {
            throw new NotImplementedException();
        }

        public string GetSensorTypeUnit(SensorType type)
        {
            throw new NotImplementedException();
        }

        public List<SensorType> GetSensorsByOID(string oID)
        {
            throw new NotImplementedException();
        }

        public bool HasHistoryRecordsOfSensor(SensorType sensor, string devId, string userGroupId, string profileId)
        {
            throw new NotImplementedException();
        }

        public string SaveCustomSensorTemplate(EventProfileInfo profile)
        {
            throw new NotImplementedException();
        }

        public List<Sensor> SearchMergeData(SensorType type, string devId, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId, string profileId)
        {
            throw new NotImplementedException();
        }

        public List<Sensor> SearchMergeDataByPort(SensorType type, string devId, List<int> values, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId)
        {
            throw new NotImplementedException();
        }

        public void SettingRealTimeSensor(bool isOpen, string devId, List<SensorType> sensors)
        {
            throw new NotImplementedException();
        }

        public List<string> TestCustomSensor(EventProfileInfo sensorProfileInfo, List<string> devIds, string userGroupId, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public bool UpdateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx)
        {
            throw new NotImplementedException();
        }
    }
}
