namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System;
    using System.Collections.Generic;
    
    
    // Operation actions are the defaults: http://tempuri.org/IDeviceManager/{operation name}.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DeviceManager.IDeviceManager")]
    public interface IDeviceManager {
        
        [System.ServiceModel.OperationContractAttribute()]
        bool ActiveUserAccount(string aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        void AddNewSubscriptionRule(SubscribedRule rule, List<string> checkedLabelList);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ChangeSubscriptionRuleStatus(string ruleId, bool flag);
        
        [System.ServiceModel.OperationContractAttribute()]
        int CheckEmailCode(string emailCodeId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateUserGroup(UserGroup ug, List<string> devList, List<AccountRight> arList, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteSubscriptionRuleById(string selectedPolls);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteUserGroup(string gid, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DoesAccountPassRight(string fieldValue, string accountId);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DoesExistAccountName(string fieldValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DoesExistEmail(string fieldValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DoesExistOtherEmail(string fieldValue, string accountId);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DoesExistUsrGroupName(string name, string exceptGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<AccountRightView> GetAccountRightOfGroup(string groupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<UserAccountView> GetAccountViewInGroup(out int pageCount, out StatisticalInfo stat, string userGroupId, int pageIndex, int pageSize, SearchHelper userSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<OpenIDView> GetAllOpenIDProvider();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<UserGroupView> GetAllUserGroups();
        
        [System.ServiceModel.OperationContractAttribute()]
        EmailServerSettings GetEmailServer();
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetNewSeed(string timeStramp);
        
        [System.ServiceModel.OperationContractAttribute()]
        OpenIDProvider GetOpenIDByAccountId(string currAcctId);
        
        [System.ServiceModel.OperationContractAttribute()]
        AccountRight GetRight(string aid, string groupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SimpleAccount> GetSimpleAccountByUsrGrpId(string gid, bool flag);
        
        [System.ServiceModel.OperationContractAttribute()]
        SubscriptionRuleView GetSubscriptionRuleViewById(string ruleId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SubscriptionRuleView> GetSubscriptionViewByAccountId(out int count, int pageSize, int pageIndex, string accountId, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TaskKind> GetTaskKindOfUserCanCreate();
        
        [System.ServiceModel.OperationContractAttribute()]
        UserAccount GetUserAccount(string aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        UserAccountView GetUserAccountView(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        UserGroupView GetUserGroup(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<int> GetUserGroupCountInAccounts(List<string> recallList);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<UserGroup> GetUserGroupsByAccountId(string aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<UserGroup> GetUsrGroupOfDevice(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        int ResetEmail(string accountId, string email, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        int ResetPassword(string aid, string oldPwdText, string pwdText, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        string ResetPasswordAuto(string aid, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        int ResetUserAccountPassword(string emailCode, string newPass);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SetDefaultUserGroup(string userId, string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        int UpdateAccountInfo(string aid, bool isDis, List<AccountRight> rights, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        int UpdatePersonalInfo(string aid, string name, string local, string phone, string desc, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateUserGroup(UserGroup group, List<string> devIds, List<AccountRight> rights, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        int UpdateUserPhoto(string aid, List<int> imgData, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool AllocationProbeSN(out List<string> sns, int count);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ApplySN(List<string> lNames, List<string> lCodes);
        
        [System.ServiceModel.OperationContractAttribute()]
        string DeActivateOnline(string user, bool unbind);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetCanAllocationProbeSNCount();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CorePerformance> GetClusterCoreData(DataTimeSpan span, string coreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<string, string> GetClusterCoreInfo();
        
        [System.ServiceModel.OperationContractAttribute()]
        DateTime GetCoreLKExipreTime(CoreLicenseStatus status);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CoreLicenseInfo> GetCoreLicense();
        
        [System.ServiceModel.OperationContractAttribute()]
        CoreLicenseStatus GetCoreLicenseStatus();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CorePerformance> GetCoreMachineInfo(DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        CoreSysInfo GetCoreSysInfo();
        
        [System.ServiceModel.OperationContractAttribute()]
        CSUpdateStatus GetCoreUpdateStatus();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ProbeInfo> GetProbeLicenseInfos();
        
        [System.ServiceModel.OperationContractAttribute()]
        void ImportActivateInfo(out string content, string buffer);
        
        [System.ServiceModel.OperationContractAttribute()]
        string RegisterOnline(List<string> sns, string dlmsUser);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ReleaseProbe(string pid);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ReleaseSN(List<string> lCodes);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ReloadResources(string lang);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ResetCoreUpdate();
        
        [System.ServiceModel.OperationContractAttribute()]
        void CopyDiscoverConfig(List<DiscoverPara> paras, string pBSN);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DiscoverReset(List<string> arg);
        
        [System.ServiceModel.OperationContractAttribute()]
        string DiscoverSingleDevice(string devId, string userId, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        ApDiscoverIPConfigInfoEntity GetApDiscoverIPConfigOfSwitch(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ApDiscoveryVlanConfigInfoEntity GetApDiscoverVlanConfigOfSwitch(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DiscoverPara> GetDiscoverConfigByPbsn(string pbsn);
        
        [System.ServiceModel.OperationContractAttribute()]
        DiscoverPara GetDiscoverPara(string subnetId);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetProbeIdBySN(string pbsn);
        
        [System.ServiceModel.OperationContractAttribute()]
        ProbeInfo GetProbeInfoById(string local);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DeviceEventView> GetProbeLatelyEvent(string pbsn, string userGroupId, int count);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SettingDiscoverConfig(List<DiscoverPara> paras, string pBSN);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateProbeInfo(string pbid, string name, string location, string description, bool autoDiscover, int interval);
        
        [System.ServiceModel.OperationContractAttribute()]
        APMngInfo GetAPManageInfo(string apId, string switchId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> GetAPVAPIdsInfo(string deviceId, string selectedAPId, string selectedItem);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ClientInfo> GetClientInfosByDevId(string devId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ClusterDevice> GetClusterDevices(out SimpleDevice master, out string msg, string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        CustomDeviceIndentify GetCustomModelByOid(string oID);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetDevL1ClassByDevId(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> GetDevL2Class(bool flag);
        
        [System.ServiceModel.OperationContractAttribute()]
        PermDevice GetDeviceById(string deviceID);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Name="GetDeviceByOIDListBySearch")]
        List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId, SearchHelper search, bool noFilterRO);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetDeviceCurrentPortCount(string deviceID);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PortInfo> GetDeviceLatestPortState(string strDeviceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PortPOEStatusEntity> GetDevicePortPOEStatus(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<string,string> GetDeviceSSID(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        DevSystemInfo GetDeviceSystemInfo(string devId, string devL1Class);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> GetDevicesByIds(out int pageCount, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO);
        
        [System.ServiceModel.OperationContractAttribute(Name="GetDevicesByIdsWithNoDevIds")]
        List<SelectedDevice> GetDevicesByIds(out int pageCount, out List<string> noDevIds, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<LACPLinkAggregationInfoEntity> GetLacpInfoOfDevice(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetManagedAPCount(string devId, string userGroupId, bool managedOnly);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Name="GetManagedAPInfosBySearch")]
        List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<string,string> GetManagedAPRadios(string deviceId, string selectedAPId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ManagedAPRadioStatisticsInfoEntity GetManagedApRadioStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem);
        
        [System.ServiceModel.OperationContractAttribute()]
        ManagedAPRadioStatusInfoEntity GetManagedApRadioStatusInfoEntity(string switchID, string aPDeviceId, string selectedItem);
        
        [System.ServiceModel.OperationContractAttribute()]
        ManagedApStatisticsInfoEntity GetManagedApStatisitcsInfoEntity(string deviceId, string selectedAPId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ManagedApStatusInfoEntity GetManagedApStatusInfoEntity(out string strManagingSwitchName, out string strManagingSwitchId, string selectedAPId, string deviceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ManagedAPVAPStatisticsInfoEntity GetManagedApVAPStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem, string vapId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ManagedAPVAPStatus> GetManagedApVAPStatus(string deviceId, string selectedAPId, string selectedItem);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<InventoryDevice> GetManagedDeviceList(string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PermDevice> GetNeedUserMngSwitchOfAPAttached(List<string> devIdsList, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PermDevice> GetPermDevicesByIds(List<string> ids);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool GetPingStatiticsInfoOfDevice(out int total, out int down, string devId, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SimpleDevice> GetSimpleDevicesByIds(List<string> devIdList);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetStandloneAPWorkMode(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CanManagedAPInfoEntity> GetSwitchCanManagedAPInfo(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PortTrafficInfo> GetTrafficsByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<VaildAPStateEntity> GetVaildAPStateEntity(string switchId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<WirelessSSIDInfoEntity> GetWirelessInfoEntity(string devId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<WirelessRelation> GetWirelessRelation(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper wlsSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SaveCustomModel(CustomDeviceIndentify model);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<InterfaceInfoView> SearchInterfaceViewBySearchHelper(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PortLinkInfo> SearchPortLinkInfo(out int total, int num, int num2, string devId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        DevAppendProp GetAppendPropById(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateAppendProp(DevAppendProp model);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateCustomDevice(PermDevice device);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateCustomModel(CustomDeviceIndentify model);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateSNMPInfo(string devId, string version, string userName, string password, string readCommunity, string writeCommunity);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ApplyEventProfile(Dictionary<string, List<uint>> devPorts, string userGroupId, string strProfileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool CreateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteEventProfileInfo(string selectedId, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool ExistProfileName(string name, string currentProfileId, string userGroupId, SensorType sensor);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CustomSensorView> GetCustomSensorTestResult(out bool isTimeOut, List<string> taskIds);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<HisCstSensor> GetCustomSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, string selectedNode, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventCycleSetting> GetCycleSettings();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SimpleDevice> GetDeviceApplyedProfile(out int deviceCount, out int postEventType, int pageIndex, int pageSize, string profileId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetDeviceSensorRefreshCycle(string devId, string userGroupId, SensorType type);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetDeviceSensorRefreshCycle2(string devId, string userGroupId, SensorType type, string sensorId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventProfileView> GetEventProfileBySensorType(out int deviceCount, int pageIndex, int pageSize, SensorType sensorType, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventProfileInfo> GetEventProfileInfo(string devId, SensorType sensor, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        EventProfileInfo GetEventProfileInfoById(string sensorProfileInfoId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<string, string> GetOpenedCustomSensorsFromDevice(string devId, string userGroupId, SensorType type);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<int,string> GetOpenedPortsBySensor(string userGroupId, string devId, SensorType type);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<int,string> GetOpenedPortsOfDevice(string userGroupId, string devId, string profileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<SensorType,string> GetOpenedSensorsFromDevice(string devId, string userGroupId, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DevSensorProfileRelation> GetRelationsByProfileId(string strProfileId, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetSensorNameBySensorId(string sensorId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<object, object> GetSensorParaHash(SensorType type, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetSensorTypeDescription(SensorType sensorType, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetSensorTypeName(SensorType type, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetSensorTypeUnit(SensorType type);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SensorType> GetSensorsByOID(string oID);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool HasHistoryRecordsOfSensor(SensorType sensor, string devId, string userGroupId, string profileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        string SaveCustomSensorTemplate(EventProfileInfo profile);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<Sensor> SearchMergeData(SensorType type, string devId, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId, string profileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<Sensor> SearchMergeDataByPort(SensorType type, string devId, List<int> values, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SettingRealTimeSensor(bool isOpen, string devId, List<SensorType> sensors);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> TestCustomSensor(EventProfileInfo sensorProfileInfo, List<string> devIds, string userGroupId, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool UpdateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void AddTrapMap(TrapMap targetTrapMap);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ChangeNotificationStatus(string notificationId, bool state);
        
        [System.ServiceModel.OperationContractAttribute()]
        TrapOIDCompareResult CheckTrapOID(string newValue, TrapOIDType oidType);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeletaTrapMap(string trapOID);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool ExistNotificationName(string name, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> GetAllofLogAction();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventDetail> GetCriticalEventsByDeviceId(string did, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SimpleDevice> GetDeviceApplyedNotification(out int deviceCount, int pageIndex, int pageSize, List<string> taskIdList, SearchHelper devSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DeviceEventView> GetDeviceEventViewDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, string filterProbeSN, bool unreadOnly, string userGroupId, SearchHelper systemEvtSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SensorEventView> GetEventDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, FilterKind filterKind, string filterId, int eventType, string userGroupId, SearchHelper search, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SensorEventView> GetEventDetail2(out int pageCount, out int totalRecord, int pageIndex, int pageSize, int eventType, string devId, string userGroupId, SearchHelper search, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventDetail> GetEventsOfDeviceByEventLevel(List<int> arg, string str, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventDetailView> GetEventsOfSubnetByEventLevel(List<int> arg, string str, string userGroupId, int num);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventDetail> GetHistoryEventDetailByEventId(out int pageCount, int pageIndex, int pageSize, string eventId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TaskResult> GetResultListByNotificationId(out bool more, string notificationId, int count, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SysLog> GetSyslogSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        TrapMap GetTrapMap(string trapmapId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TrapMap> GetTrapMapList(out int totalRecord, int pageIndex, int pageSize, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TrapLog> GetTrapSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool HasHistoryRecordsOfSyslog(string devId, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool HasHistoryRecordsOfTrap(string devId, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ReadDeviceEvent(List<string> selectedIDs);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ReadEvent(List<string> eventIds);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SysLog> SearchSysLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SysLog> SearchSysLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SystemLog> SearchSystemLog(out int pageCount, out bool msgFlag, int pageIndex, int pageSize, UserContext ctx, SearchHelper searchSlog);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TrapLog> SearchTrapLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TrapLog> SearchTrapLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        CustomDash CreateDashBoard(CustomDash dash, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        Widget CreateWidget(Widget widget);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DeleteDash(string dashId, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool DeleteWidget(string widgetId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<WirelessAccessPointsInfoSensor> GetCustomDashAPStatus(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashStaticsValue> GetCustomDashAuthMode(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetCustomDashCPU(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashStaticsValue> GetCustomDashClientCount(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetCustomDashCountByName(string userGroupId, string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetCustomDashCustomSensor(string devId, string userGroupId, string sensorId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CustomDash> GetCustomDashList(string usrGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetCustomDashMemory(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetCustomDashPing(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetCustomDashPortErrorPacket(string devId, int port, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetCustomDashPortTraffic(string devId, int port, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashStaticsValue> GetCustomDashProtocol(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashStaticsValue> GetCustomDashSSIDName(string devId, string userGroupId, string name, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetCustomDashWirelessErrorPacket(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetCustomDashWirelessTrafficByte(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetCustomDashWirelessTrafficPacket(string devId, string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        DashboardInfo GetDashboardInfo(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        DevRealtimeInfo GetDevRealtimeInfo(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashDevWorkStatus> GetDeviceWorkStatus(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventStatics> GetGeneralEvent(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetGeneralTop10CPU(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetGeneralTop10ErrorPacket(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashEvent> GetGeneralTop10Event(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetGeneralTop10Mem(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<RegionPosition> GetPositionOfDash2(RegionKind kind, string dashId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<RegionPosition> GetPositionsOfDash(RegionKind kind, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetTop10APByteTraffic(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetTop10APPacketTraffic(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetTop10PortTraffic(string userGroupId, DataTimeSpan span, string direction);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetWidgetCountByName(string dashId, string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<Widget> GetWidgetList(string dashId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<APClientStatics> GetWirelessAPStatusStatistics(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<string,int> GetWirelessAuthModeStatistics(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<EventStatics> GetWirelessEvent(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashStaticsValue> GetWirelessProtocolStatistics(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSSID> GetWirelessSSIDClientStatistics(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetWirelessTop10CPU(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardTraffic> GetWirelessTop10ErrorPacket(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashEvent> GetWirelessTop10Event(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetWirelessTop10Mem(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SettingDashPosition(List<RegionPosition> dp, RegionKind userGroup, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SettingDashPosition2(List<RegionPosition> paraWidget, RegionKind customDash, string dashId);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool UpdateDash(string dashId, string name, string desc, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool UpdateWidgetName(string widgetId, string widgetName);
        
        [System.ServiceModel.OperationContractAttribute()]
        void AddDeviceIntoRank(List<string> devIds, string rankId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreatePanelCanvas(PanelCanvas canvas, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateRank(string rankName, int count, string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateTopo(TopoCanvas topo, List<string> list, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DeviceGroup> GetAllGroups();
        
        [System.ServiceModel.OperationContractAttribute()]
        List<CanvasView> GetCanvasViewOfUser(out int count, int pageIndex, int pageSize, string userGroupId, string devId, SearchHelper search, bool noFilter);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> GetDeviceIdsByPanelCanvasId(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DeviceGroup> GetGroups(out int total, int pageIndex, int pageSize, string workspaceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TopoDevice> GetNextStopNodesOfCenterNode(string selectedDevId, int hops, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        PanelCanvasView GetPanelCanvasById(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<PanelCanvasView> GetPanelCanvasOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        Dictionary<int, PanelDevice> GetPanelDevicesOfRank(string rankId, string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        StatisticalInfo GetPanelStatisticalInfo(string panelId);
        
        [System.ServiceModel.OperationContractAttribute()]
        PanelCanvasView GetPanelViewById(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<Rank> GetRanksOfPanel(string panelId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TopoDevice> GetSelectedTopoDevice(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> ids, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> GetSupportPanelViewDevice(out int pageCount, int pageIndex, int pageSize, string id, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        TreeNodeData GetSysTopoRootNode(string userGroupId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> GetTopoAutoAnalyseCenterSwitch(string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        TopoCanvas GetTopoById(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TopoDevice> GetTopoDeviceByUsrGrpIdExcept(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> exceptIds, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        TopoLineView GetTopoLineDesp(string lineId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TopoCanvasView> GetToposOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper cusTopoSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<int> GetUserPanelEventSetting(string userId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<int> GetUserTopoEventSetting(out int version, string userId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateTopo(TopoCanvas topo, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateUserPanelEventSetting(string userId, List<int> evts);
        
        [System.ServiceModel.OperationContractAttribute()]
        string CreateBakProfile(Profile profile);
        
        [System.ServiceModel.OperationContractAttribute()]
        string CreateBakScript(BakScript script);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateConfigProfileTask(Task task, Dictionary<string, string> deviceCredentialInfos, string id, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool CreateOrAppendCfgBak(ConfigBackup file, byte[] data, ref string fileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        string CreatePingTask(PingOptions options, string pbsn, string ip, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        string CreateProfile(Profile profile);
        
        [System.ServiceModel.OperationContractAttribute()]
        string CreateScript(Script script);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateScriptTask(Task task, Dictionary<string, string> devArgs, string scriptid, UserContext ctx, bool flag);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateTask(Task task, Dictionary<string, string> taskDevs, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteFile(string fileid);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteFiles(List<string> selIDs);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteProfile(List<string> arg);
        
        [System.ServiceModel.OperationContractAttribute()]
        byte[] DownloadFile(out string error, string fileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetBakProfileContentXml(string xmlGUID);
        
        [System.ServiceModel.OperationContractAttribute()]
        byte[] GetConfigBak(out string filename, out string devoid, string fileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ConfigBackupRestoreRecord> GetDevBackupHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<FileManageView> GetDevConfigFileByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> GetDevIdsRelationTask(string tid);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SimpleDevice> GetDeviceApplyedTask(out int deviceCount, int pageIndex, int pageSize, string taskId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        FileManage GetFileByFileId(string fileID);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetFileContentByFileId(out string error, string fileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<FileManageView> GetFileView(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<FirmwareUpgradeRecord> GetFirmwareUpgradeHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<LogTaskView> GetLogTaskView(out int pageCount, out int taskCount, int pageIndex, int pageSize, string userGroupId, SearchHelper taskLogSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ModelInfo> GetModelInfosSupportedByProfile(string templateID);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetOriginalProfileConfig(out string modulename, out string devOid, out string strWindowName, string taskId, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        Profile GetProfileById(string profileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ProfileCategory> GetProfileCategory(string userGroupId, SearchHelper tempSearch, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetProfileContentXml(string profileId);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetProfileModuleManagedByDeviceTypeAndModuleName(string deviceObjectOID, string moduleName);
        
        [System.ServiceModel.OperationContractAttribute()]
        ProfileScheme GetProfileSchemeByLabel(string label, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ProfileTemplateView> GetProfileTemplateByTmpLabel(string label, string userGroupId, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        ProfileTemplateView GetProfileTemplateViewById(string profileMark, string userGroupId, string culture);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ProfileView> GetProfiles(out int pageCount, int pageIndex, int pageSize, string mark, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DeviceRestoreConfig> GetRestoreDeviceSetting(string taskId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TaskResultDetail> GetResultDetailList(out int pageCount, string id, long time, int pageIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TaskResult> GetResultListByTaskId(out bool more, string taskId, int count, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        Script GetScriptById(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ScriptCategory> GetScriptCategory(string userGroupId, SearchHelper tempSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DeviceScriptTaskConfig> GetScriptDeviceSetting(string strTaskID, SearchHelper devSearch);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ScriptDevice> GetScriptDevicesByIds(out int charCount, int index, int size, List<string> ids, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<string> GetSubConfigHtmlLabel(string oid, string moduleName);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> GetSupportConfigDevices(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ScriptDevice> GetSupportProfileDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, bool stack, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ScriptDevice> GetSupportScriptDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ProfileInfoEntity> GetSwitchManagedAPProfile(string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Task GetTaskByID(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TaskView> GetTaskView(out int pageCount, out int count, int pageIndex, int pageSize, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<TaskView> GetTaskViewByDeviceId(out int pageCount, out int count, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetTemplateContent(string strOID, TemplateCategory configProfile, string strModuleName);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetTemplateName(string oid, TemplateCategory configJS, string moduleName);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetTskOriginalProfile(string taskId, TaskKind kind);
        
        [System.ServiceModel.OperationContractAttribute()]
        string ProfileDataConvert(Dictionary<object, object> dic, string modulename);
        
        [System.ServiceModel.OperationContractAttribute()]
        void QuicklyTask(out string result, string devId, string para, string userGroupId, TaskKind kind, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> SelectDevicesByTaskKind(out int pageCount, int pageIndex, int pageSize, string userGroupId, TaskKind configBackup, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SetFileNote(string fileid, string note);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SetTaskState(string taskId, TaskState state, UserContext ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UpdateProfile(Profile profile);
        
        [System.ServiceModel.OperationContractAttribute()]
        string ChangeReportState(string tid);
        
        [System.ServiceModel.OperationContractAttribute()]
        void CreateReportInfo(ReportInfo model);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteReportInfo(string reportInfoId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteReportResultInfo(string itemID);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SimpleDevice> GetDeviceApplyed(out int count, int pageIndex, int pageSize, string reportId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetOneMinPortCount();
        
        [System.ServiceModel.OperationContractAttribute()]
        ReportInfo GetReportInfoById(string reportId);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetReportInfoCountByName(string userGroupId, ReportKind kind, string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ReportInfo> GetReportInfoList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReportResultDataInfo GetReportResultDataInfoByResultId(string resultId);
        
        [System.ServiceModel.OperationContractAttribute()]
        ReportResultInfo GetReportResultInfoById(string id);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<ReportResultInfo> GetReportResultList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<InventoryDeviceData> GetRrportInventoryDeviceDatas(string resultId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<SelectedDevice> GetSupportReportDevices(out int pageCount, out List<string> devRetIds, int pageIndex, int pageSize, ReportKind reportKindAttr, string userGroupId, SearchHelper search);
        
        [System.ServiceModel.OperationContractAttribute()]
        string ReadReportPdfTempFiles();
        
        [System.ServiceModel.OperationContractAttribute()]
        string ReadReportWkHtmlToPdf();
        
        [System.ServiceModel.OperationContractAttribute()]
        string CreateEmailCode(string accountId, int codeKind);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool GetDeviceStackStatus(out int unit, string devId);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetGeneralTop10Resp(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetWirelessTop10Resp(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<DashBoardSensor> GetTop10APClient(string userGroupId, DataTimeSpan span);
        
        [System.ServiceModel.OperationContractAttribute()]
        List<VLANInfo> getPortVlanInfo(string interfaceInfoId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateTrapMap(TrapMap trapMap);
    }
}
