namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeviceManagerClient : System.ServiceModel.ClientBase<IDeviceManager>, IDeviceManager {
        
        public DeviceManagerClient() {
        }
        
        public DeviceManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DeviceManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool ActiveUserAccount(string aid) {
            return base.Channel.ActiveUserAccount(aid);
        }
        
        public void AddNewSubscriptionRule(SubscribedRule rule, List<string> checkedLabelList) {
            base.Channel.AddNewSubscriptionRule(rule, checkedLabelList);
        }
        
        public void ChangeSubscriptionRuleStatus(string ruleId, bool flag) {
            base.Channel.ChangeSubscriptionRuleStatus(ruleId, flag);
        }
        
        public int CheckEmailCode(string emailCodeId) {
            return base.Channel.CheckEmailCode(emailCodeId);
        }
        
        public void CreateUserGroup(UserGroup ug, List<string> devList, List<AccountRight> arList, UserContext ctx) {
            base.Channel.CreateUserGroup(ug, devList, arList, ctx);
        }
        
        public void DeleteSubscriptionRuleById(string selectedPolls) {
            base.Channel.DeleteSubscriptionRuleById(selectedPolls);
        }
        
        public void DeleteUserGroup(string gid, UserContext ctx) {
            base.Channel.DeleteUserGroup(gid, ctx);
        }
        
        public bool DoesAccountPassRight(string fieldValue, string accountId) {
            return base.Channel.DoesAccountPassRight(fieldValue, accountId);
        }
        
        public bool DoesExistAccountName(string fieldValue) {
            return base.Channel.DoesExistAccountName(fieldValue);
        }
        
        public bool DoesExistEmail(string fieldValue) {
            return base.Channel.DoesExistEmail(fieldValue);
        }
        
        public bool DoesExistOtherEmail(string fieldValue, string accountId) {
            return base.Channel.DoesExistOtherEmail(fieldValue, accountId);
        }
        
        public bool DoesExistUsrGroupName(string name, string exceptGroupId) {
            return base.Channel.DoesExistUsrGroupName(name, exceptGroupId);
        }
        
        public List<AccountRightView> GetAccountRightOfGroup(string groupId) {
            return base.Channel.GetAccountRightOfGroup(groupId);
        }
        
        public List<UserAccountView> GetAccountViewInGroup(out int pageCount, out StatisticalInfo stat, string userGroupId, int pageIndex, int pageSize, SearchHelper userSearch) {
            return base.Channel.GetAccountViewInGroup(out pageCount, out stat, userGroupId, pageIndex, pageSize, userSearch);
        }
        
        public List<OpenIDView> GetAllOpenIDProvider() {
            return base.Channel.GetAllOpenIDProvider();
        }
        
        public List<UserGroupView> GetAllUserGroups() {
            return base.Channel.GetAllUserGroups();
        }
        
        public EmailServerSettings GetEmailServer() {
            return base.Channel.GetEmailServer();
        }
        
        public string GetNewSeed(string timeStramp) {
            return base.Channel.GetNewSeed(timeStramp);
        }
        
        public OpenIDProvider GetOpenIDByAccountId(string currAcctId) {
            return base.Channel.GetOpenIDByAccountId(currAcctId);
        }
        
        public AccountRight GetRight(string aid, string groupId) {
            return base.Channel.GetRight(aid, groupId);
        }
        
        public List<SimpleAccount> GetSimpleAccountByUsrGrpId(string gid, bool flag) {
            return base.Channel.GetSimpleAccountByUsrGrpId(gid, flag);
        }
        
        public SubscriptionRuleView GetSubscriptionRuleViewById(string ruleId) {
            return base.Channel.GetSubscriptionRuleViewById(ruleId);
        }
        
        public List<SubscriptionRuleView> GetSubscriptionViewByAccountId(out int count, int pageSize, int pageIndex, string accountId, string workspaceId) {
            return base.Channel.GetSubscriptionViewByAccountId(out count, pageSize, pageIndex, accountId, workspaceId);
        }
        
        public List<TaskKind> GetTaskKindOfUserCanCreate() {
            return base.Channel.GetTaskKindOfUserCanCreate();
        }
        
        public UserAccount GetUserAccount(string aid) {
            return base.Channel.GetUserAccount(aid);
        }
        
        public UserAccountView GetUserAccountView(string id) {
            return base.Channel.GetUserAccountView(id);
        }
        
        public UserGroupView GetUserGroup(string userGroupId) {
            return base.Channel.GetUserGroup(userGroupId);
        }
        
        public List<int> GetUserGroupCountInAccounts(List<string> recallList) {
            return base.Channel.GetUserGroupCountInAccounts(recallList);
        }
        
        public List<UserGroup> GetUserGroupsByAccountId(string aid) {
            return base.Channel.GetUserGroupsByAccountId(aid);
        }
        
        public List<UserGroup> GetUsrGroupOfDevice(string id) {
            return base.Channel.GetUsrGroupOfDevice(id);
        }
        
        public int ResetEmail(string accountId, string email, UserContext ctx) {
            return base.Channel.ResetEmail(accountId, email, ctx);
        }
        
        public int ResetPassword(string aid, string oldPwdText, string pwdText, UserContext ctx) {
            return base.Channel.ResetPassword(aid, oldPwdText, pwdText, ctx);
        }
        
        public string ResetPasswordAuto(string aid, UserContext ctx) {
            return base.Channel.ResetPasswordAuto(aid, ctx);
        }
        
        public int ResetUserAccountPassword(string emailCode, string newPass) {
            return base.Channel.ResetUserAccountPassword(emailCode, newPass);
        }
        
        public void SetDefaultUserGroup(string userId, string id) {
            base.Channel.SetDefaultUserGroup(userId, id);
        }
        
        public int UpdateAccountInfo(string aid, bool isDis, List<AccountRight> rights, UserContext ctx) {
            return base.Channel.UpdateAccountInfo(aid, isDis, rights, ctx);
        }
        
        public int UpdatePersonalInfo(string aid, string name, string local, string phone, string desc, UserContext ctx) {
            return base.Channel.UpdatePersonalInfo(aid, name, local, phone, desc, ctx);
        }
        
        public void UpdateUserGroup(UserGroup group, List<string> devIds, List<AccountRight> rights, UserContext ctx) {
            base.Channel.UpdateUserGroup(group, devIds, rights, ctx);
        }
        
        public int UpdateUserPhoto(string aid, List<int> imgData, UserContext ctx) {
            return base.Channel.UpdateUserPhoto(aid, imgData, ctx);
        }
        
        public bool AllocationProbeSN(out List<string> sns, int count) {
            return base.Channel.AllocationProbeSN(out sns, count);
        }
        
        public void ApplySN(List<string> lNames, List<string> lCodes) {
            base.Channel.ApplySN(lNames, lCodes);
        }
        
        public string DeActivateOnline(string user, bool unbind) {
            return base.Channel.DeActivateOnline(user, unbind);
        }
        
        public int GetCanAllocationProbeSNCount() {
            return base.Channel.GetCanAllocationProbeSNCount();
        }
        
        public List<CorePerformance> GetClusterCoreData(DataTimeSpan span, string coreId) {
            return base.Channel.GetClusterCoreData(span, coreId);
        }
        
        public Dictionary<string, string> GetClusterCoreInfo() {
            return base.Channel.GetClusterCoreInfo();
        }
        
        public DateTime GetCoreLKExipreTime(CoreLicenseStatus status) {
            return base.Channel.GetCoreLKExipreTime(status);
        }
        
        public List<CoreLicenseInfo> GetCoreLicense() {
            return base.Channel.GetCoreLicense();
        }
        
        public CoreLicenseStatus GetCoreLicenseStatus() {
            return base.Channel.GetCoreLicenseStatus();
        }
        
        public List<CorePerformance> GetCoreMachineInfo(DataTimeSpan span) {
            return base.Channel.GetCoreMachineInfo(span);
        }
        
        public CoreSysInfo GetCoreSysInfo() {
            return base.Channel.GetCoreSysInfo();
        }
        
        public CSUpdateStatus GetCoreUpdateStatus() {
            return base.Channel.GetCoreUpdateStatus();
        }
        
        public List<ProbeInfo> GetProbeLicenseInfos() {
            return base.Channel.GetProbeLicenseInfos();
        }
        
        public void ImportActivateInfo(out string content, string buffer) {
            base.Channel.ImportActivateInfo(out content, buffer);
        }
        
        public string RegisterOnline(List<string> sns, string dlmsUser) {
            return base.Channel.RegisterOnline(sns, dlmsUser);
        }
        
        public void ReleaseProbe(string pid) {
            base.Channel.ReleaseProbe(pid);
        }
        
        public void ReleaseSN(List<string> lCodes) {
            base.Channel.ReleaseSN(lCodes);
        }
        
        public void ReloadResources(string lang) {
            base.Channel.ReloadResources(lang);
        }
        
        public void ResetCoreUpdate() {
            base.Channel.ResetCoreUpdate();
        }
        
        public void CopyDiscoverConfig(List<DiscoverPara> paras, string pBSN) {
            base.Channel.CopyDiscoverConfig(paras, pBSN);
        }
        
        public void DiscoverReset(List<string> arg) {
            base.Channel.DiscoverReset(arg);
        }
        
        public string DiscoverSingleDevice(string devId, string userId, UserContext ctx) {
            return base.Channel.DiscoverSingleDevice(devId, userId, ctx);
        }
        
        public ApDiscoverIPConfigInfoEntity GetApDiscoverIPConfigOfSwitch(string devId) {
            return base.Channel.GetApDiscoverIPConfigOfSwitch(devId);
        }
        
        public ApDiscoveryVlanConfigInfoEntity GetApDiscoverVlanConfigOfSwitch(string devId) {
            return base.Channel.GetApDiscoverVlanConfigOfSwitch(devId);
        }
        
        public List<DiscoverPara> GetDiscoverConfigByPbsn(string pbsn) {
            return base.Channel.GetDiscoverConfigByPbsn(pbsn);
        }
        
        public DiscoverPara GetDiscoverPara(string subnetId) {
            return base.Channel.GetDiscoverPara(subnetId);
        }
        
        public string GetProbeIdBySN(string pbsn) {
            return base.Channel.GetProbeIdBySN(pbsn);
        }
        
        public ProbeInfo GetProbeInfoById(string local) {
            return base.Channel.GetProbeInfoById(local);
        }
        
        public List<DeviceEventView> GetProbeLatelyEvent(string pbsn, string userGroupId, int count) {
            return base.Channel.GetProbeLatelyEvent(pbsn, userGroupId, count);
        }
        
        public void SettingDiscoverConfig(List<DiscoverPara> paras, string pBSN) {
            base.Channel.SettingDiscoverConfig(paras, pBSN);
        }
        
        public void UpdateProbeInfo(string pbid, string name, string location, string description, bool autoDiscover, int interval) {
            base.Channel.UpdateProbeInfo(pbid, name, location, description, autoDiscover, interval);
        }
        
        public APMngInfo GetAPManageInfo(string apId, string switchId) {
            return base.Channel.GetAPManageInfo(apId, switchId);
        }
        
        public List<string> GetAPVAPIdsInfo(string deviceId, string selectedAPId, string selectedItem) {
            return base.Channel.GetAPVAPIdsInfo(deviceId, selectedAPId, selectedItem);
        }
        
        public List<ClientInfo> GetClientInfosByDevId(string devId, SearchHelper search) {
            return base.Channel.GetClientInfosByDevId(devId, search);
        }
        
        public List<ClusterDevice> GetClusterDevices(out SimpleDevice master, out string msg, string devId) {
            return base.Channel.GetClusterDevices(out master, out msg, devId);
        }
        
        public CustomDeviceIndentify GetCustomModelByOid(string oID) {
            return base.Channel.GetCustomModelByOid(oID);
        }
        
        public string GetDevL1ClassByDevId(string devId) {
            return base.Channel.GetDevL1ClassByDevId(devId);
        }
        
        public List<string> GetDevL2Class(bool flag) {
            return base.Channel.GetDevL2Class(flag);
        }
        
        public PermDevice GetDeviceById(string deviceID) {
            return base.Channel.GetDeviceById(deviceID);
        }
        
        public List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId) {
            return base.Channel.GetDeviceByOIDList(out count, pageIndex, pageSize, oids, type, userGroupId);
        }
        
        public List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId, SearchHelper search, bool noFilterRO) {
            return base.Channel.GetDeviceByOIDList(out count, pageIndex, pageSize, oids, type, userGroupId, search, noFilterRO);
        }
        
        public int GetDeviceCurrentPortCount(string deviceID) {
            return base.Channel.GetDeviceCurrentPortCount(deviceID);
        }
        
        public List<PortInfo> GetDeviceLatestPortState(string strDeviceId) {
            return base.Channel.GetDeviceLatestPortState(strDeviceId);
        }
        
        public List<PortPOEStatusEntity> GetDevicePortPOEStatus(string devId) {
            return base.Channel.GetDevicePortPOEStatus(devId);
        }
        
        public Dictionary<string,string> GetDeviceSSID(string devId) {
            return base.Channel.GetDeviceSSID(devId);
        }
        
        public DevSystemInfo GetDeviceSystemInfo(string devId, string devL1Class) {
            return base.Channel.GetDeviceSystemInfo(devId, devL1Class);
        }
        
        public List<SelectedDevice> GetDevicesByIds(out int pageCount, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO) {
            return base.Channel.GetDevicesByIds(out pageCount, pageIndex, pageSize, ids, userGroupId, search, noFilterRO);
        }
        
        public List<SelectedDevice> GetDevicesByIds(out int pageCount, out List<string> noDevIds, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO) {
            return base.Channel.GetDevicesByIds(out pageCount, out noDevIds, pageIndex, pageSize, ids, userGroupId, search, noFilterRO);
        }
        
        public List<LACPLinkAggregationInfoEntity> GetLacpInfoOfDevice(string devId) {
            return base.Channel.GetLacpInfoOfDevice(devId);
        }
        
        public int GetManagedAPCount(string devId, string userGroupId, bool managedOnly) {
            return base.Channel.GetManagedAPCount(devId, userGroupId, managedOnly);
        }
        
        public List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId) {
            return base.Channel.GetManagedAPInfos(out count, pageIndex, pageSize, switchId, userGroupId);
        }
        
        public List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId, SearchHelper search) {
            return base.Channel.GetManagedAPInfos(out count, pageIndex, pageSize, switchId, userGroupId, search);
        }
        
        public Dictionary<string,string> GetManagedAPRadios(string deviceId, string selectedAPId) {
            return base.Channel.GetManagedAPRadios(deviceId, selectedAPId);
        }
        
        public ManagedAPRadioStatisticsInfoEntity GetManagedApRadioStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem) {
            return base.Channel.GetManagedApRadioStatisitcsInfoEntity(deviceId, selectedAPId, selectedItem);
        }
        
        public ManagedAPRadioStatusInfoEntity GetManagedApRadioStatusInfoEntity(string switchID, string aPDeviceId, string selectedItem) {
            return base.Channel.GetManagedApRadioStatusInfoEntity(switchID, aPDeviceId, selectedItem);
        }
        
        public ManagedApStatisticsInfoEntity GetManagedApStatisitcsInfoEntity(string deviceId, string selectedAPId) {
            return base.Channel.GetManagedApStatisitcsInfoEntity(deviceId, selectedAPId);
        }
        
        public ManagedApStatusInfoEntity GetManagedApStatusInfoEntity(out string strManagingSwitchName, out string strManagingSwitchId, string selectedAPId, string deviceId) {
            return base.Channel.GetManagedApStatusInfoEntity(out strManagingSwitchName, out strManagingSwitchId, selectedAPId, deviceId);
        }
        
        public ManagedAPVAPStatisticsInfoEntity GetManagedApVAPStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem, string vapId) {
            return base.Channel.GetManagedApVAPStatisitcsInfoEntity(deviceId, selectedAPId, selectedItem, vapId);
        }
        
        public List<ManagedAPVAPStatus> GetManagedApVAPStatus(string deviceId, string selectedAPId, string selectedItem) {
            return base.Channel.GetManagedApVAPStatus(deviceId, selectedAPId, selectedItem);
        }
        
        public List<InventoryDevice> GetManagedDeviceList(string userGroupId, SearchHelper search) {
            return base.Channel.GetManagedDeviceList(userGroupId, search);
        }
        
        public List<PermDevice> GetNeedUserMngSwitchOfAPAttached(List<string> devIdsList, string userGroupId) {
            return base.Channel.GetNeedUserMngSwitchOfAPAttached(devIdsList, userGroupId);
        }
        
        public List<PermDevice> GetPermDevicesByIds(List<string> ids) {
            return base.Channel.GetPermDevicesByIds(ids);
        }
        
        public bool GetPingStatiticsInfoOfDevice(out int total, out int down, string devId, string userGroupId) {
            return base.Channel.GetPingStatiticsInfoOfDevice(out total, out down, devId, userGroupId);
        }
        
        public List<SimpleDevice> GetSimpleDevicesByIds(List<string> devIdList) {
            return base.Channel.GetSimpleDevicesByIds(devIdList);
        }
        
        public string GetStandloneAPWorkMode(string devId) {
            return base.Channel.GetStandloneAPWorkMode(devId);
        }
        
        public List<CanManagedAPInfoEntity> GetSwitchCanManagedAPInfo(string devId) {
            return base.Channel.GetSwitchCanManagedAPInfo(devId);
        }
        
        public List<PortTrafficInfo> GetTrafficsByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search) {
            return base.Channel.GetTrafficsByDevId(out pageCount, pageIndex, pageSize, devId, userGroupId, search);
        }
        
        public List<VaildAPStateEntity> GetVaildAPStateEntity(string switchId) {
            return base.Channel.GetVaildAPStateEntity(switchId);
        }
        
        public List<WirelessSSIDInfoEntity> GetWirelessInfoEntity(string devId, SearchHelper search) {
            return base.Channel.GetWirelessInfoEntity(devId, search);
        }
        
        public List<WirelessRelation> GetWirelessRelation(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper wlsSearch) {
            return base.Channel.GetWirelessRelation(out pageCount, pageIndex, pageSize, userGroupId, wlsSearch);
        }
        
        public void SaveCustomModel(CustomDeviceIndentify model) {
            base.Channel.SaveCustomModel(model);
        }
        
        public List<InterfaceInfoView> SearchInterfaceViewBySearchHelper(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.SearchInterfaceViewBySearchHelper(out pageCount, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<PortLinkInfo> SearchPortLinkInfo(out int total, int num, int num2, string devId, string userGroupId, SearchHelper search) {
            return base.Channel.SearchPortLinkInfo(out total, num, num2, devId, userGroupId, search);
        }
        
        public DevAppendProp GetAppendPropById(string devId) {
            return base.Channel.GetAppendPropById(devId);
        }
        
        public void UpdateAppendProp(DevAppendProp model) {
            base.Channel.UpdateAppendProp(model);
        }
        
        public void UpdateCustomDevice(PermDevice device) {
            base.Channel.UpdateCustomDevice(device);
        }
        
        public void UpdateCustomModel(CustomDeviceIndentify model) {
            base.Channel.UpdateCustomModel(model);
        }
        
        public void UpdateSNMPInfo(string devId, string version, string userName, string password, string readCommunity, string writeCommunity) {
            base.Channel.UpdateSNMPInfo(devId, version, userName, password, readCommunity, writeCommunity);
        }
        
        public void ApplyEventProfile(Dictionary<string, List<uint>> devPorts, string userGroupId, string strProfileId) {
            base.Channel.ApplyEventProfile(devPorts, userGroupId, strProfileId);
        }
        
        public bool CreateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx) {
            return base.Channel.CreateEventProfileInfo(out strMessage, sensorProfileInfo, userGroupId, ctx);
        }
        
        public void DeleteEventProfileInfo(string selectedId, UserContext ctx) {
            base.Channel.DeleteEventProfileInfo(selectedId, ctx);
        }
        
        public bool ExistProfileName(string name, string currentProfileId, string userGroupId, SensorType sensor) {
            return base.Channel.ExistProfileName(name, currentProfileId, userGroupId, sensor);
        }
        
        public List<CustomSensorView> GetCustomSensorTestResult(out bool isTimeOut, List<string> taskIds) {
            return base.Channel.GetCustomSensorTestResult(out isTimeOut, taskIds);
        }
        
        public List<HisCstSensor> GetCustomSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, string selectedNode, SearchHelper search) {
            return base.Channel.GetCustomSensorsOfDevice(out pageCount, pageIndex, pageSize, devId, userGroupId, selectedNode, search);
        }
        
        public List<EventCycleSetting> GetCycleSettings() {
            return base.Channel.GetCycleSettings();
        }
        
        public List<SimpleDevice> GetDeviceApplyedProfile(out int deviceCount, out int postEventType, int pageIndex, int pageSize, string profileId, string userGroupId, SearchHelper search) {
            return base.Channel.GetDeviceApplyedProfile(out deviceCount, out postEventType, pageIndex, pageSize, profileId, userGroupId, search);
        }
        
        public int GetDeviceSensorRefreshCycle(string devId, string userGroupId, SensorType type) {
            return base.Channel.GetDeviceSensorRefreshCycle(devId, userGroupId, type);
        }
        
        public int GetDeviceSensorRefreshCycle2(string devId, string userGroupId, SensorType type, string sensorId) {
            return base.Channel.GetDeviceSensorRefreshCycle2(devId, userGroupId, type, sensorId);
        }
        
        public List<EventProfileView> GetEventProfileBySensorType(out int deviceCount, int pageIndex, int pageSize, SensorType sensorType, string userGroupId, SearchHelper search) {
            return base.Channel.GetEventProfileBySensorType(out deviceCount, pageIndex, pageSize, sensorType, userGroupId, search);
        }
        
        public List<EventProfileInfo> GetEventProfileInfo(string devId, SensorType sensor, string userGroupId) {
            return base.Channel.GetEventProfileInfo(devId, sensor, userGroupId);
        }
        
        public EventProfileInfo GetEventProfileInfoById(string sensorProfileInfoId) {
            return base.Channel.GetEventProfileInfoById(sensorProfileInfoId);
        }
        
        public Dictionary<string, string> GetOpenedCustomSensorsFromDevice(string devId, string userGroupId, SensorType type) {
            return base.Channel.GetOpenedCustomSensorsFromDevice(devId, userGroupId, type);
        }
        
        public Dictionary<int,string> GetOpenedPortsBySensor(string userGroupId, string devId, SensorType type) {
            return base.Channel.GetOpenedPortsBySensor(userGroupId, devId, type);
        }
        
        public Dictionary<int,string> GetOpenedPortsOfDevice(string userGroupId, string devId, string profileId) {
            return base.Channel.GetOpenedPortsOfDevice(userGroupId, devId, profileId);
        }
        
        public Dictionary<SensorType,string> GetOpenedSensorsFromDevice(string devId, string userGroupId, string culture) {
            return base.Channel.GetOpenedSensorsFromDevice(devId, userGroupId, culture);
        }
        
        public List<DevSensorProfileRelation> GetRelationsByProfileId(string strProfileId, string userGroupId) {
            return base.Channel.GetRelationsByProfileId(strProfileId, userGroupId);
        }
        
        public string GetSensorNameBySensorId(string sensorId) {
            return base.Channel.GetSensorNameBySensorId(sensorId);
        }
        
        public Dictionary<object, object> GetSensorParaHash(SensorType type, string culture) {
            return base.Channel.GetSensorParaHash(type, culture);
        }
        
        public string GetSensorTypeDescription(SensorType sensorType, string culture) {
            return base.Channel.GetSensorTypeDescription(sensorType, culture);
        }
        
        public string GetSensorTypeName(SensorType type, string culture) {
            return base.Channel.GetSensorTypeName(type, culture);
        }
        
        public string GetSensorTypeUnit(SensorType type) {
            return base.Channel.GetSensorTypeUnit(type);
        }
        
        public List<SensorType> GetSensorsByOID(string oID) {
            return base.Channel.GetSensorsByOID(oID);
        }
        
        public bool HasHistoryRecordsOfSensor(SensorType sensor, string devId, string userGroupId, string profileId) {
            return base.Channel.HasHistoryRecordsOfSensor(sensor, devId, userGroupId, profileId);
        }
        
        public string SaveCustomSensorTemplate(EventProfileInfo profile) {
            return base.Channel.SaveCustomSensorTemplate(profile);
        }
        
        public List<Sensor> SearchMergeData(SensorType type, string devId, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId, string profileId) {
            return base.Channel.SearchMergeData(type, devId, mergType, startTime, endTime, userGroupId, profileId);
        }
        
        public List<Sensor> SearchMergeDataByPort(SensorType type, string devId, List<int> values, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId) {
            return base.Channel.SearchMergeDataByPort(type, devId, values, mergType, startTime, endTime, userGroupId);
        }
        
        public void SettingRealTimeSensor(bool isOpen, string devId, List<SensorType> sensors) {
            base.Channel.SettingRealTimeSensor(isOpen, devId, sensors);
        }
        
        public List<string> TestCustomSensor(EventProfileInfo sensorProfileInfo, List<string> devIds, string userGroupId, UserContext ctx) {
            return base.Channel.TestCustomSensor(sensorProfileInfo, devIds, userGroupId, ctx);
        }
        
        public bool UpdateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx) {
            return base.Channel.UpdateEventProfileInfo(out strMessage, sensorProfileInfo, userGroupId, ctx);
        }
        
        public void AddTrapMap(TrapMap targetTrapMap) {
            base.Channel.AddTrapMap(targetTrapMap);
        }
        
        public void ChangeNotificationStatus(string notificationId, bool state) {
            base.Channel.ChangeNotificationStatus(notificationId, state);
        }
        
        public TrapOIDCompareResult CheckTrapOID(string newValue, TrapOIDType oidType) {
            return base.Channel.CheckTrapOID(newValue, oidType);
        }
        
        public void DeletaTrapMap(string trapOID) {
            base.Channel.DeletaTrapMap(trapOID);
        }
        
        public bool ExistNotificationName(string name, string userGroupId) {
            return base.Channel.ExistNotificationName(name, userGroupId);
        }
        
        public List<string> GetAllofLogAction() {
            return base.Channel.GetAllofLogAction();
        }
        
        public List<EventDetail> GetCriticalEventsByDeviceId(string did, string userGroupId) {
            return base.Channel.GetCriticalEventsByDeviceId(did, userGroupId);
        }
        
        public List<SimpleDevice> GetDeviceApplyedNotification(out int deviceCount, int pageIndex, int pageSize, List<string> taskIdList, SearchHelper devSearch) {
            return base.Channel.GetDeviceApplyedNotification(out deviceCount, pageIndex, pageSize, taskIdList, devSearch);
        }
        
        public List<DeviceEventView> GetDeviceEventViewDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, string filterProbeSN, bool unreadOnly, string userGroupId, SearchHelper systemEvtSearch) {
            return base.Channel.GetDeviceEventViewDetail(out pageCount, out totalRecord, pageIndex, pageSize, filterProbeSN, unreadOnly, userGroupId, systemEvtSearch);
        }
        
        public List<SensorEventView> GetEventDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, FilterKind filterKind, string filterId, int eventType, string userGroupId, SearchHelper search, string culture) {
            return base.Channel.GetEventDetail(out pageCount, out totalRecord, pageIndex, pageSize, filterKind, filterId, eventType, userGroupId, search, culture);
        }
        
        public List<SensorEventView> GetEventDetail2(out int pageCount, out int totalRecord, int pageIndex, int pageSize, int eventType, string devId, string userGroupId, SearchHelper search, string culture) {
            return base.Channel.GetEventDetail2(out pageCount, out totalRecord, pageIndex, pageSize, eventType, devId, userGroupId, search, culture);
        }
        
        public List<EventDetail> GetEventsOfDeviceByEventLevel(List<int> arg, string str, string userGroupId) {
            return base.Channel.GetEventsOfDeviceByEventLevel(arg, str, userGroupId);
        }
        
        public List<EventDetailView> GetEventsOfSubnetByEventLevel(List<int> arg, string str, string userGroupId, int num) {
            return base.Channel.GetEventsOfSubnetByEventLevel(arg, str, userGroupId, num);
        }
        
        public List<EventDetail> GetHistoryEventDetailByEventId(out int pageCount, int pageIndex, int pageSize, string eventId, SearchHelper search) {
            return base.Channel.GetHistoryEventDetailByEventId(out pageCount, pageIndex, pageSize, eventId, search);
        }
        
        public List<TaskResult> GetResultListByNotificationId(out bool more, string notificationId, int count, SearchHelper search) {
            return base.Channel.GetResultListByNotificationId(out more, notificationId, count, search);
        }
        
        public List<SysLog> GetSyslogSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search) {
            return base.Channel.GetSyslogSensorsOfDevice(out pageCount, pageIndex, pageSize, devId, userGroupId, search);
        }
        
        public TrapMap GetTrapMap(string trapmapId) {
            return base.Channel.GetTrapMap(trapmapId);
        }
        
        public List<TrapMap> GetTrapMapList(out int totalRecord, int pageIndex, int pageSize, SearchHelper search) {
            return base.Channel.GetTrapMapList(out totalRecord, pageIndex, pageSize, search);
        }
        
        public List<TrapLog> GetTrapSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search) {
            return base.Channel.GetTrapSensorsOfDevice(out pageCount, pageIndex, pageSize, devId, userGroupId, search);
        }
        
        public bool HasHistoryRecordsOfSyslog(string devId, string userGroupId) {
            return base.Channel.HasHistoryRecordsOfSyslog(devId, userGroupId);
        }
        
        public bool HasHistoryRecordsOfTrap(string devId, string userGroupId) {
            return base.Channel.HasHistoryRecordsOfTrap(devId, userGroupId);
        }
        
        public void ReadDeviceEvent(List<string> selectedIDs) {
            base.Channel.ReadDeviceEvent(selectedIDs);
        }
        
        public void ReadEvent(List<string> eventIds) {
            base.Channel.ReadEvent(eventIds);
        }
        
        public List<SysLog> SearchSysLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.SearchSysLog(out pageCount, out multipage, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<SysLog> SearchSysLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search) {
            return base.Channel.SearchSysLogOfDevice(out pageCount, pageIndex, pageSize, deviceDetailId, userGroupId, search);
        }
        
        public List<SystemLog> SearchSystemLog(out int pageCount, out bool msgFlag, int pageIndex, int pageSize, UserContext ctx, SearchHelper searchSlog) {
            return base.Channel.SearchSystemLog(out pageCount, out msgFlag, pageIndex, pageSize, ctx, searchSlog);
        }
        
        public List<TrapLog> SearchTrapLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.SearchTrapLog(out pageCount, out multipage, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<TrapLog> SearchTrapLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search) {
            return base.Channel.SearchTrapLogOfDevice(out pageCount, pageIndex, pageSize, deviceDetailId, userGroupId, search);
        }
        
        public CustomDash CreateDashBoard(CustomDash dash, UserContext ctx) {
            return base.Channel.CreateDashBoard(dash, ctx);
        }
        
        public Widget CreateWidget(Widget widget) {
            return base.Channel.CreateWidget(widget);
        }
        
        public bool DeleteDash(string dashId, UserContext ctx) {
            return base.Channel.DeleteDash(dashId, ctx);
        }
        
        public bool DeleteWidget(string widgetId) {
            return base.Channel.DeleteWidget(widgetId);
        }
        
        public List<WirelessAccessPointsInfoSensor> GetCustomDashAPStatus(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashAPStatus(devId, userGroupId, span);
        }
        
        public List<DashStaticsValue> GetCustomDashAuthMode(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashAuthMode(devId, userGroupId, span);
        }
        
        public List<DashBoardSensor> GetCustomDashCPU(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashCPU(devId, userGroupId, span);
        }
        
        public List<DashStaticsValue> GetCustomDashClientCount(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashClientCount(devId, userGroupId, span);
        }
        
        public int GetCustomDashCountByName(string userGroupId, string name) {
            return base.Channel.GetCustomDashCountByName(userGroupId, name);
        }
        
        public List<DashBoardSensor> GetCustomDashCustomSensor(string devId, string userGroupId, string sensorId, DataTimeSpan span) {
            return base.Channel.GetCustomDashCustomSensor(devId, userGroupId, sensorId, span);
        }
        
        public List<CustomDash> GetCustomDashList(string usrGroupId) {
            return base.Channel.GetCustomDashList(usrGroupId);
        }
        
        public List<DashBoardSensor> GetCustomDashMemory(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashMemory(devId, userGroupId, span);
        }
        
        public List<DashBoardSensor> GetCustomDashPing(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashPing(devId, userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetCustomDashPortErrorPacket(string devId, int port, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashPortErrorPacket(devId, port, userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetCustomDashPortTraffic(string devId, int port, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashPortTraffic(devId, port, userGroupId, span);
        }
        
        public List<DashStaticsValue> GetCustomDashProtocol(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashProtocol(devId, userGroupId, span);
        }
        
        public List<DashStaticsValue> GetCustomDashSSIDName(string devId, string userGroupId, string name, DataTimeSpan span) {
            return base.Channel.GetCustomDashSSIDName(devId, userGroupId, name, span);
        }
        
        public List<DashBoardTraffic> GetCustomDashWirelessErrorPacket(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashWirelessErrorPacket(devId, userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetCustomDashWirelessTrafficByte(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashWirelessTrafficByte(devId, userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetCustomDashWirelessTrafficPacket(string devId, string userGroupId, DataTimeSpan span) {
            return base.Channel.GetCustomDashWirelessTrafficPacket(devId, userGroupId, span);
        }
        
        public DashboardInfo GetDashboardInfo(string userGroupId) {
            return base.Channel.GetDashboardInfo(userGroupId);
        }
        
        public DevRealtimeInfo GetDevRealtimeInfo(string userGroupId) {
            return base.Channel.GetDevRealtimeInfo(userGroupId);
        }
        
        public List<DashDevWorkStatus> GetDeviceWorkStatus(string userGroupId) {
            return base.Channel.GetDeviceWorkStatus(userGroupId);
        }
        
        public List<EventStatics> GetGeneralEvent(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetGeneralEvent(userGroupId, span);
        }
        
        public List<DashBoardSensor> GetGeneralTop10CPU(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetGeneralTop10CPU(userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetGeneralTop10ErrorPacket(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetGeneralTop10ErrorPacket(userGroupId, span);
        }
        
        public List<DashEvent> GetGeneralTop10Event(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetGeneralTop10Event(userGroupId, span);
        }
        
        public List<DashBoardSensor> GetGeneralTop10Mem(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetGeneralTop10Mem(userGroupId, span);
        }
        
        public List<RegionPosition> GetPositionOfDash2(RegionKind kind, string dashId) {
            return base.Channel.GetPositionOfDash2(kind, dashId);
        }
        
        public List<RegionPosition> GetPositionsOfDash(RegionKind kind, string userGroupId) {
            return base.Channel.GetPositionsOfDash(kind, userGroupId);
        }
        
        public List<DashBoardTraffic> GetTop10APByteTraffic(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetTop10APByteTraffic(userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetTop10APPacketTraffic(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetTop10APPacketTraffic(userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetTop10PortTraffic(string userGroupId, DataTimeSpan span, string direction) {
            return base.Channel.GetTop10PortTraffic(userGroupId, span, direction);
        }
        
        public int GetWidgetCountByName(string dashId, string name) {
            return base.Channel.GetWidgetCountByName(dashId, name);
        }
        
        public List<Widget> GetWidgetList(string dashId) {
            return base.Channel.GetWidgetList(dashId);
        }
        
        public List<APClientStatics> GetWirelessAPStatusStatistics(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessAPStatusStatistics(userGroupId, span);
        }
        
        public Dictionary<string,int> GetWirelessAuthModeStatistics(string userGroupId) {
            return base.Channel.GetWirelessAuthModeStatistics(userGroupId);
        }
        
        public List<EventStatics> GetWirelessEvent(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessEvent(userGroupId, span);
        }
        
        public List<DashStaticsValue> GetWirelessProtocolStatistics(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessProtocolStatistics(userGroupId, span);
        }
        
        public List<DashBoardSSID> GetWirelessSSIDClientStatistics(string userGroupId) {
            return base.Channel.GetWirelessSSIDClientStatistics(userGroupId);
        }
        
        public List<DashBoardSensor> GetWirelessTop10CPU(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessTop10CPU(userGroupId, span);
        }
        
        public List<DashBoardTraffic> GetWirelessTop10ErrorPacket(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessTop10ErrorPacket(userGroupId, span);
        }
        
        public List<DashEvent> GetWirelessTop10Event(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessTop10Event(userGroupId, span);
        }
        
        public List<DashBoardSensor> GetWirelessTop10Mem(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessTop10Mem(userGroupId, span);
        }
        
        public void SettingDashPosition(List<RegionPosition> dp, RegionKind userGroup, string userGroupId) {
            base.Channel.SettingDashPosition(dp, userGroup, userGroupId);
        }
        
        public void SettingDashPosition2(List<RegionPosition> paraWidget, RegionKind customDash, string dashId) {
            base.Channel.SettingDashPosition2(paraWidget, customDash, dashId);
        }
        
        public bool UpdateDash(string dashId, string name, string desc, UserContext ctx) {
            return base.Channel.UpdateDash(dashId, name, desc, ctx);
        }
        
        public bool UpdateWidgetName(string widgetId, string widgetName) {
            return base.Channel.UpdateWidgetName(widgetId, widgetName);
        }
        
        public void AddDeviceIntoRank(List<string> devIds, string rankId) {
            base.Channel.AddDeviceIntoRank(devIds, rankId);
        }
        
        public void CreatePanelCanvas(PanelCanvas canvas, UserContext ctx) {
            base.Channel.CreatePanelCanvas(canvas, ctx);
        }
        
        public void CreateRank(string rankName, int count, string id) {
            base.Channel.CreateRank(rankName, count, id);
        }
        
        public void CreateTopo(TopoCanvas topo, List<string> list, UserContext ctx) {
            base.Channel.CreateTopo(topo, list, ctx);
        }
        
        public List<DeviceGroup> GetAllGroups() {
            return base.Channel.GetAllGroups();
        }
        
        public List<CanvasView> GetCanvasViewOfUser(out int count, int pageIndex, int pageSize, string userGroupId, string devId, SearchHelper search, bool noFilter) {
            return base.Channel.GetCanvasViewOfUser(out count, pageIndex, pageSize, userGroupId, devId, search, noFilter);
        }
        
        public List<string> GetDeviceIdsByPanelCanvasId(string id) {
            return base.Channel.GetDeviceIdsByPanelCanvasId(id);
        }
        
        public List<DeviceGroup> GetGroups(out int total, int pageIndex, int pageSize, string workspaceId) {
            return base.Channel.GetGroups(out total, pageIndex, pageSize, workspaceId);
        }
        
        public List<TopoDevice> GetNextStopNodesOfCenterNode(string selectedDevId, int hops, string userGroupId, SearchHelper search) {
            return base.Channel.GetNextStopNodesOfCenterNode(selectedDevId, hops, userGroupId, search);
        }
        
        public PanelCanvasView GetPanelCanvasById(string id) {
            return base.Channel.GetPanelCanvasById(id);
        }
        
        public List<PanelCanvasView> GetPanelCanvasOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper search) {
            return base.Channel.GetPanelCanvasOfUser(out pageCount, num, num2, userGroupId, search);
        }
        
        public Dictionary<int, PanelDevice> GetPanelDevicesOfRank(string rankId, string userGroupId) {
            return base.Channel.GetPanelDevicesOfRank(rankId, userGroupId);
        }
        
        public StatisticalInfo GetPanelStatisticalInfo(string panelId) {
            return base.Channel.GetPanelStatisticalInfo(panelId);
        }
        
        public PanelCanvasView GetPanelViewById(string id) {
            return base.Channel.GetPanelViewById(id);
        }
        
        public List<Rank> GetRanksOfPanel(string panelId) {
            return base.Channel.GetRanksOfPanel(panelId);
        }
        
        public List<TopoDevice> GetSelectedTopoDevice(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> ids, SearchHelper search) {
            return base.Channel.GetSelectedTopoDevice(out pageCount, userGroupId, pageIndex, pageSize, ids, search);
        }
        
        public List<SelectedDevice> GetSupportPanelViewDevice(out int pageCount, int pageIndex, int pageSize, string id, string userGroupId, SearchHelper search) {
            return base.Channel.GetSupportPanelViewDevice(out pageCount, pageIndex, pageSize, id, userGroupId, search);
        }
        
        public TreeNodeData GetSysTopoRootNode(string userGroupId) {
            return base.Channel.GetSysTopoRootNode(userGroupId);
        }
        
        public List<SelectedDevice> GetTopoAutoAnalyseCenterSwitch(string userGroupId, SearchHelper search) {
            return base.Channel.GetTopoAutoAnalyseCenterSwitch(userGroupId, search);
        }
        
        public TopoCanvas GetTopoById(string id) {
            return base.Channel.GetTopoById(id);
        }
        
        public List<TopoDevice> GetTopoDeviceByUsrGrpIdExcept(out int pageCount, string userGroupId, int pageIndex, int pageSize, List<string> exceptIds, SearchHelper search) {
            return base.Channel.GetTopoDeviceByUsrGrpIdExcept(out pageCount, userGroupId, pageIndex, pageSize, exceptIds, search);
        }
        
        public TopoLineView GetTopoLineDesp(string lineId) {
            return base.Channel.GetTopoLineDesp(lineId);
        }
        
        public List<TopoCanvasView> GetToposOfUser(out int pageCount, int num, int num2, string userGroupId, SearchHelper cusTopoSearch) {
            return base.Channel.GetToposOfUser(out pageCount, num, num2, userGroupId, cusTopoSearch);
        }
        
        public List<int> GetUserPanelEventSetting(string userId) {
            return base.Channel.GetUserPanelEventSetting(userId);
        }
        
        public List<int> GetUserTopoEventSetting(out int version, string userId) {
            return base.Channel.GetUserTopoEventSetting(out version, userId);
        }
        
        public void UpdateTopo(TopoCanvas topo, UserContext ctx) {
            base.Channel.UpdateTopo(topo, ctx);
        }
        
        public void UpdateUserPanelEventSetting(string userId, List<int> evts) {
            base.Channel.UpdateUserPanelEventSetting(userId, evts);
        }
        
        public string CreateBakProfile(Profile profile) {
            return base.Channel.CreateBakProfile(profile);
        }
        
        public string CreateBakScript(BakScript script) {
            return base.Channel.CreateBakScript(script);
        }
        
        public void CreateConfigProfileTask(Task task, Dictionary<string, string> deviceCredentialInfos, string id, UserContext ctx) {
            base.Channel.CreateConfigProfileTask(task, deviceCredentialInfos, id, ctx);
        }
        
        public bool CreateOrAppendCfgBak(ConfigBackup file, byte[] data, ref string fileId) {
            return base.Channel.CreateOrAppendCfgBak(file, data, ref fileId);
        }
        
        public string CreatePingTask(PingOptions options, string pbsn, string ip, UserContext ctx) {
            return base.Channel.CreatePingTask(options, pbsn, ip, ctx);
        }
        
        public string CreateProfile(Profile profile) {
            return base.Channel.CreateProfile(profile);
        }
        
        public string CreateScript(Script script) {
            return base.Channel.CreateScript(script);
        }
        
        public void CreateScriptTask(Task task, Dictionary<string, string> devArgs, string scriptid, UserContext ctx, bool flag) {
            base.Channel.CreateScriptTask(task, devArgs, scriptid, ctx, flag);
        }
        
        public void CreateTask(Task task, Dictionary<string, string> taskDevs, UserContext ctx) {
            base.Channel.CreateTask(task, taskDevs, ctx);
        }
        
        public void DeleteFile(string fileid) {
            base.Channel.DeleteFile(fileid);
        }
        
        public void DeleteFiles(List<string> selIDs) {
            base.Channel.DeleteFiles(selIDs);
        }
        
        public void DeleteProfile(List<string> arg) {
            base.Channel.DeleteProfile(arg);
        }
        
        public byte[] DownloadFile(out string error, string fileId) {
            return base.Channel.DownloadFile(out error, fileId);
        }
        
        public string GetBakProfileContentXml(string xmlGUID) {
            return base.Channel.GetBakProfileContentXml(xmlGUID);
        }
        
        public byte[] GetConfigBak(out string filename, out string devoid, string fileId) {
            return base.Channel.GetConfigBak(out filename, out devoid, fileId);
        }
        
        public List<ConfigBackupRestoreRecord> GetDevBackupHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.GetDevBackupHistory(out pageCount, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<FileManageView> GetDevConfigFileByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search) {
            return base.Channel.GetDevConfigFileByDevId(out pageCount, pageIndex, pageSize, devId, userGroupId, search);
        }
        
        public List<string> GetDevIdsRelationTask(string tid) {
            return base.Channel.GetDevIdsRelationTask(tid);
        }
        
        public List<SimpleDevice> GetDeviceApplyedTask(out int deviceCount, int pageIndex, int pageSize, string taskId, SearchHelper search) {
            return base.Channel.GetDeviceApplyedTask(out deviceCount, pageIndex, pageSize, taskId, search);
        }
        
        public FileManage GetFileByFileId(string fileID) {
            return base.Channel.GetFileByFileId(fileID);
        }
        
        public string GetFileContentByFileId(out string error, string fileId) {
            return base.Channel.GetFileContentByFileId(out error, fileId);
        }
        
        public List<FileManageView> GetFileView(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.GetFileView(out pageCount, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<FirmwareUpgradeRecord> GetFirmwareUpgradeHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.GetFirmwareUpgradeHistory(out pageCount, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<LogTaskView> GetLogTaskView(out int pageCount, out int taskCount, int pageIndex, int pageSize, string userGroupId, SearchHelper taskLogSearch) {
            return base.Channel.GetLogTaskView(out pageCount, out taskCount, pageIndex, pageSize, userGroupId, taskLogSearch);
        }
        
        public List<ModelInfo> GetModelInfosSupportedByProfile(string templateID) {
            return base.Channel.GetModelInfosSupportedByProfile(templateID);
        }
        
        public string GetOriginalProfileConfig(out string modulename, out string devOid, out string strWindowName, string taskId, string culture) {
            return base.Channel.GetOriginalProfileConfig(out modulename, out devOid, out strWindowName, taskId, culture);
        }
        
        public Profile GetProfileById(string profileId) {
            return base.Channel.GetProfileById(profileId);
        }
        
        public List<ProfileCategory> GetProfileCategory(string userGroupId, SearchHelper tempSearch, string culture) {
            return base.Channel.GetProfileCategory(userGroupId, tempSearch, culture);
        }
        
        public string GetProfileContentXml(string profileId) {
            return base.Channel.GetProfileContentXml(profileId);
        }
        
        public string GetProfileModuleManagedByDeviceTypeAndModuleName(string deviceObjectOID, string moduleName) {
            return base.Channel.GetProfileModuleManagedByDeviceTypeAndModuleName(deviceObjectOID, moduleName);
        }
        
        public ProfileScheme GetProfileSchemeByLabel(string label, string culture) {
            return base.Channel.GetProfileSchemeByLabel(label, culture);
        }
        
        public List<ProfileTemplateView> GetProfileTemplateByTmpLabel(string label, string userGroupId, string culture) {
            return base.Channel.GetProfileTemplateByTmpLabel(label, userGroupId, culture);
        }
        
        public ProfileTemplateView GetProfileTemplateViewById(string profileMark, string userGroupId, string culture) {
            return base.Channel.GetProfileTemplateViewById(profileMark, userGroupId, culture);
        }
        
        public List<ProfileView> GetProfiles(out int pageCount, int pageIndex, int pageSize, string mark, string userGroupId, SearchHelper search) {
            return base.Channel.GetProfiles(out pageCount, pageIndex, pageSize, mark, userGroupId, search);
        }
        
        public List<DeviceRestoreConfig> GetRestoreDeviceSetting(string taskId, SearchHelper search) {
            return base.Channel.GetRestoreDeviceSetting(taskId, search);
        }
        
        public List<TaskResultDetail> GetResultDetailList(out int pageCount, string id, long time, int pageIndex, int pageSize) {
            return base.Channel.GetResultDetailList(out pageCount, id, time, pageIndex, pageSize);
        }
        
        public List<TaskResult> GetResultListByTaskId(out bool more, string taskId, int count, SearchHelper search) {
            return base.Channel.GetResultListByTaskId(out more, taskId, count, search);
        }
        
        public Script GetScriptById(string id) {
            return base.Channel.GetScriptById(id);
        }
        
        public List<ScriptCategory> GetScriptCategory(string userGroupId, SearchHelper tempSearch) {
            return base.Channel.GetScriptCategory(userGroupId, tempSearch);
        }
        
        public List<DeviceScriptTaskConfig> GetScriptDeviceSetting(string strTaskID, SearchHelper devSearch) {
            return base.Channel.GetScriptDeviceSetting(strTaskID, devSearch);
        }
        
        public List<ScriptDevice> GetScriptDevicesByIds(out int charCount, int index, int size, List<string> ids, string userGroupId, SearchHelper search) {
            return base.Channel.GetScriptDevicesByIds(out charCount, index, size, ids, userGroupId, search);
        }
        
        public List<string> GetSubConfigHtmlLabel(string oid, string moduleName) {
            return base.Channel.GetSubConfigHtmlLabel(oid, moduleName);
        }
        
        public List<SelectedDevice> GetSupportConfigDevices(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.GetSupportConfigDevices(out pageCount, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<ScriptDevice> GetSupportProfileDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, bool stack, string userGroupId, SearchHelper search) {
            return base.Channel.GetSupportProfileDeviceByOIDList(out pageCount, pageIndex, pageSize, oids, stack, userGroupId, search);
        }
        
        public List<ScriptDevice> GetSupportScriptDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, string userGroupId, SearchHelper search) {
            return base.Channel.GetSupportScriptDeviceByOIDList(out pageCount, pageIndex, pageSize, oids, userGroupId, search);
        }
        
        public List<ProfileInfoEntity> GetSwitchManagedAPProfile(string devId) {
            return base.Channel.GetSwitchManagedAPProfile(devId);
        }
        
        public Task GetTaskByID(string id) {
            return base.Channel.GetTaskByID(id);
        }
        
        public List<TaskView> GetTaskView(out int pageCount, out int count, int pageIndex, int pageSize, string userGroupId, SearchHelper search) {
            return base.Channel.GetTaskView(out pageCount, out count, pageIndex, pageSize, userGroupId, search);
        }
        
        public List<TaskView> GetTaskViewByDeviceId(out int pageCount, out int count, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search) {
            return base.Channel.GetTaskViewByDeviceId(out pageCount, out count, pageIndex, pageSize, devId, userGroupId, search);
        }
        
        public string GetTemplateContent(string strOID, TemplateCategory configProfile, string strModuleName) {
            return base.Channel.GetTemplateContent(strOID, configProfile, strModuleName);
        }
        
        public string GetTemplateName(string oid, TemplateCategory configJS, string moduleName) {
            return base.Channel.GetTemplateName(oid, configJS, moduleName);
        }
        
        public string GetTskOriginalProfile(string taskId, TaskKind kind) {
            return base.Channel.GetTskOriginalProfile(taskId, kind);
        }
        
        public string ProfileDataConvert(Dictionary<object, object> dic, string modulename) {
            return base.Channel.ProfileDataConvert(dic, modulename);
        }
        
        public void QuicklyTask(out string result, string devId, string para, string userGroupId, TaskKind kind, UserContext ctx) {
            base.Channel.QuicklyTask(out result, devId, para, userGroupId, kind, ctx);
        }
        
        public List<SelectedDevice> SelectDevicesByTaskKind(out int pageCount, int pageIndex, int pageSize, string userGroupId, TaskKind configBackup, SearchHelper search) {
            return base.Channel.SelectDevicesByTaskKind(out pageCount, pageIndex, pageSize, userGroupId, configBackup, search);
        }
        
        public void SetFileNote(string fileid, string note) {
            base.Channel.SetFileNote(fileid, note);
        }
        
        public void SetTaskState(string taskId, TaskState state, UserContext ctx) {
            base.Channel.SetTaskState(taskId, state, ctx);
        }
        
        public void UpdateProfile(Profile profile) {
            base.Channel.UpdateProfile(profile);
        }
        
        public string ChangeReportState(string tid) {
            return base.Channel.ChangeReportState(tid);
        }
        
        public void CreateReportInfo(ReportInfo model) {
            base.Channel.CreateReportInfo(model);
        }
        
        public void DeleteReportInfo(string reportInfoId) {
            base.Channel.DeleteReportInfo(reportInfoId);
        }
        
        public void DeleteReportResultInfo(string itemID) {
            base.Channel.DeleteReportResultInfo(itemID);
        }
        
        public List<SimpleDevice> GetDeviceApplyed(out int count, int pageIndex, int pageSize, string reportId, SearchHelper search) {
            return base.Channel.GetDeviceApplyed(out count, pageIndex, pageSize, reportId, search);
        }
        
        public int GetOneMinPortCount() {
            return base.Channel.GetOneMinPortCount();
        }
        
        public ReportInfo GetReportInfoById(string reportId) {
            return base.Channel.GetReportInfoById(reportId);
        }
        
        public int GetReportInfoCountByName(string userGroupId, ReportKind kind, string name) {
            return base.Channel.GetReportInfoCountByName(userGroupId, kind, name);
        }
        
        public List<ReportInfo> GetReportInfoList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search) {
            return base.Channel.GetReportInfoList(out pageCount, out count, pageIndex, pageSize, search);
        }
        
        public ReportResultDataInfo GetReportResultDataInfoByResultId(string resultId) {
            return base.Channel.GetReportResultDataInfoByResultId(resultId);
        }
        
        public ReportResultInfo GetReportResultInfoById(string id) {
            return base.Channel.GetReportResultInfoById(id);
        }
        
        public List<ReportResultInfo> GetReportResultList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search) {
            return base.Channel.GetReportResultList(out pageCount, out count, pageIndex, pageSize, search);
        }
        
        public List<InventoryDeviceData> GetRrportInventoryDeviceDatas(string resultId) {
            return base.Channel.GetRrportInventoryDeviceDatas(resultId);
        }
        
        public List<SelectedDevice> GetSupportReportDevices(out int pageCount, out List<string> devRetIds, int pageIndex, int pageSize, ReportKind reportKindAttr, string userGroupId, SearchHelper search) {
            return base.Channel.GetSupportReportDevices(out pageCount, out devRetIds, pageIndex, pageSize, reportKindAttr, userGroupId, search);
        }
        
        public string ReadReportPdfTempFiles() {
            return base.Channel.ReadReportPdfTempFiles();
        }
        
        public string ReadReportWkHtmlToPdf() {
            return base.Channel.ReadReportWkHtmlToPdf();
        }
        
        public string CreateEmailCode(string accountId, int codeKind) {
            return base.Channel.CreateEmailCode(accountId, codeKind);
        }
        
        public bool GetDeviceStackStatus(out int unit, string devId) {
            return base.Channel.GetDeviceStackStatus(out unit, devId);
        }
        
        public List<DashBoardSensor> GetGeneralTop10Resp(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetGeneralTop10Resp(userGroupId, span);
        }
        
        public List<DashBoardSensor> GetWirelessTop10Resp(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetWirelessTop10Resp(userGroupId, span);
        }
        
        public List<DashBoardSensor> GetTop10APClient(string userGroupId, DataTimeSpan span) {
            return base.Channel.GetTop10APClient(userGroupId, span);
        }
        
        public List<VLANInfo> getPortVlanInfo(string interfaceInfoId) {
            return base.Channel.getPortVlanInfo(interfaceInfoId);
        }
        
        public void updateTrapMap(TrapMap trapMap) {
            base.Channel.updateTrapMap(trapMap);
        }
    }
}
