// Part of the CoreServer stand-in (see Program.cs): the devices operations of IDeviceManager.
// Devices come into the store through discovery; these operations serve and edit what the store holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public APMngInfo GetAPManageInfo(string apId, string switchId)
        {
            // The site passes the AP's own id in the second place.
            string id = apId ?? switchId;
            Data.APManageRealtion relation = string.IsNullOrEmpty(id) ? null : Data.APManageRealtionAccess.GetSwitchDirectlyMngRelation(id);
            if (relation == null)
            {
                return null;
            }
            Data.PermDevice sw = Data.PermDeviceAccess.GetDeviceById(relation.SwitchId);
            return new APMngInfo
            {
                APId = id,
                MngId = relation.SwitchId,
                MngStatus = relation.MngStatus,
                MngName = sw == null ? null : sw.DeviceName,
                MngIP = sw == null ? null : sw.IP,
                PBSN = sw == null ? null : sw.PBSN,
                RunStatus = sw == null ? DeviceRunStatus.Unknown : (DeviceRunStatus)(int)sw.RunStatus
            };
        }

        public List<string> GetAPVAPIdsInfo(string deviceId, string selectedAPId, string selectedItem)
        {
            return Data.ManagedAPVAPStatisticsInfoEntityAccess.GetAPVAPIdsInfo(deviceId, selectedAPId, selectedItem) ?? new List<string>();
        }

        public List<ClientInfo> GetClientInfosByDevId(string devId, SearchHelper search)
        {
            List<Data.PermDevice> all = DtAllDevices();
            var clients = DtRows<Data.WirelessClientsInfoEntity>(DtWirelessClientTable, c => c.DevId == devId).Select(c =>
            {
                Data.PermDevice ap = all.FirstOrDefault(d => d._id == c.APId);
                return new ClientInfo
                {
                    AssociatedAPId = c.APId,
                    AssociatedAPName = ap == null ? null : ap.DeviceName,
                    AssociatedAPIP = ap == null ? null : ap.IP,
                    CreateTime = c.CreatedTime,
                    RXByte = (long)(c.RxBytes ?? 0),
                    RXPacket = (long)(c.RxPackets ?? 0),
                    TXByte = (long)(c.TxBytes ?? 0),
                    TXPacket = (long)(c.TxPackets ?? 0),
                    IP = c.ClientIP,
                    MAC = c.ClientMac,
                    SSIDName = c.SSIDName,
                    Age = c.Age
                };
            });
            return DtSearch(clients, search);
        }

        public List<ClusterDevice> GetClusterDevices(out SimpleDevice master, out string msg, string devId)
        {
            master = null;
            msg = null;
            Data.ClusterInfoEntity info = DtRows<Data.ClusterInfoEntity>("Snr_Cluster_Info", c => c.DevId == devId).LastOrDefault();
            if (info == null)
            {
                return new List<ClusterDevice>();
            }
            List<Data.PermDevice> all = DtAllDevices();
            msg = info.PeerGroupId;
            Data.PermDevice controller = all.FirstOrDefault(d => d.IP == info.ClusterController);
            master = controller != null ? DtSimple(controller) : new SimpleDevice { IP = info.ClusterController, RunStatus = DeviceRunStatus.Unknown };
            return (info.PeerList ?? new List<Data.PeerSwitchInfo>()).Select(p =>
            {
                Data.PermDevice d = all.FirstOrDefault(x => x.IP == p.PeerIpAddress);
                return new ClusterDevice { IP = p.PeerIpAddress, DevId = d == null ? null : d._id, DevName = d == null ? null : d.DeviceName, Identify = d != null && d.Identified, Managed = d != null && d.Managed };
            }).ToList();
        }

        public CustomDeviceIndentify GetCustomModelByOid(string oID)
        {
            return Contract.To<CustomDeviceIndentify>(DtCustomModel(oID));
        }

        public string GetDevL1ClassByDevId(string devId)
        {
            Data.PermDevice dev = Data.PermDeviceAccess.GetDeviceById(devId);
            if (dev == null)
            {
                return null;
            }
            Data.CustomDeviceIndentify model = dev.IsCustom ? DtCustomModel(dev.OID) : null;
            if (model != null && !string.IsNullOrEmpty(model.DevL1Class))
            {
                return model.DevL1Class;
            }
            return dev.IsCustom ? Data.DeviceIdentifyAccess.GetL1ClassByL2Class(dev.ProductName) : dev.DevL1Class;
        }

        public List<string> GetDevL2Class(bool flag)
        {
            // flag: the types a custom device may take, which also holds the types given to custom models.
            IEnumerable<string> classes = Data.DeviceIdentifyAccess.GetTotalDevL2Class() ?? new List<string>();
            if (flag)
            {
                classes = classes.Concat((Data.CustomDeviceIndentifyAccess.GetAllCustomDevModels() ?? new List<Data.CustomDeviceIndentify>()).Select(m => m.DeviceType));
            }
            return classes.Where(c => !string.IsNullOrEmpty(c)).Distinct().OrderBy(c => c).ToList();
        }

        public PermDevice GetDeviceById(string deviceID)
        {
            return string.IsNullOrEmpty(deviceID) ? null : Contract.To<PermDevice>(Data.PermDeviceAccess.GetDeviceById(deviceID));
        }

        public List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId)
        {
            return GetDeviceByOIDList(out count, pageIndex, pageSize, oids, type, userGroupId, null, true);
        }

        public List<SelectedDevice> GetDeviceByOIDList(out int count, int pageIndex, int pageSize, List<string> oids, SensorType type, string userGroupId, SearchHelper search, bool noFilterRO)
        {
            // The devices of the group whose model has the sensor (an empty OID list means any model).
            var sensor = (Data.SensorType)Enum.Parse(typeof(Data.SensorType), type.ToString());
            var models = Data.CustomDeviceIndentifyAccess.GetAllCustomDevModels() ?? new List<Data.CustomDeviceIndentify>();
            var devices = DtGroupDevices(userGroupId, noFilterRO).Where(d => (oids == null || !oids.Any() || oids.Contains(d.OID))
                && (Data.DeviceIdentifyAccess.SupportSensor(d.OID, sensor) || models.Any(m => m.OID == d.OID && m.Sensors != null && m.Sensors.Contains(sensor))));
            return DtPage(DtSelectedDevices(devices, userGroupId, search), pageIndex, pageSize, out count);
        }

        public int GetDeviceCurrentPortCount(string deviceID)
        {
            return (Data.PortInfoAccess.GetPortInfo(deviceID) ?? new List<Data.PortInfo>()).Select(p => p.ifIndex).Distinct().Count();
        }

        public List<PortInfo> GetDeviceLatestPortState(string strDeviceId)
        {
            return Contract.ToList<PortInfo>((Data.PortInfoAccess.GetPortInfo(strDeviceId) ?? new List<Data.PortInfo>()).OrderBy(p => p.ifIndex));
        }

        public List<PortPOEStatusEntity> GetDevicePortPOEStatus(string devId)
        {
            return Contract.ToList<PortPOEStatusEntity>(Data.PortPOEStatusEntityAccess.GetPOEStatusOfDevice(devId));
        }

        public Dictionary<string, string> GetDeviceSSID(string devId)
        {
            var result = new Dictionary<string, string>();
            foreach (Data.WirelessSSIDInfoEntity info in Data.ManagedAPWirelessInfoEntityAccess.GetWirelessInfoOfSwitch(devId) ?? new List<Data.WirelessSSIDInfoEntity>())
            {
                string key = info.SSIDIndex.ToString();
                if (!result.ContainsKey(key))
                {
                    result.Add(key, info.SSIDName);
                }
            }
            return result;
        }

        public DevSystemInfo GetDeviceSystemInfo(string devId, string devL1Class)
        {
            // The table of the device's class; the entity's own type picks the proxy type (SwitchSystemInfo and so on).
            Data.DevSystemInfo info = DtSystemInfo(devId, devL1Class);
            if (info == null)
            {
                return null;
            }
            Type proxy = typeof(DevSystemInfo).Assembly.GetType(typeof(DevSystemInfo).Namespace + "." + info.GetType().Name) ?? typeof(DevSystemInfo);
            return (DevSystemInfo)typeof(Contract).GetMethod("To").MakeGenericMethod(proxy).Invoke(null, new object[] { info });
        }

        public List<SelectedDevice> GetDevicesByIds(out int pageCount, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO)
        {
            List<string> noDevIds;
            return GetDevicesByIds(out pageCount, out noDevIds, pageIndex, pageSize, ids, userGroupId, search, noFilterRO);
        }

        public List<SelectedDevice> GetDevicesByIds(out int pageCount, out List<string> noDevIds, int pageIndex, int pageSize, List<string> ids, string userGroupId, SearchHelper search, bool noFilterRO)
        {
            ids = ids ?? new List<string>();
            List<Data.PermDevice> devices = DtGroupDevices(userGroupId, noFilterRO).Where(d => ids.Contains(d._id)).ToList();
            // The ids no device of the store answers to (deleted since they were chosen).
            List<string> stored = Data.PermDeviceAccess.GetAllDeviceIds() ?? new List<string>();
            noDevIds = ids.Where(id => !stored.Contains(id)).Distinct().ToList();
            return DtPage(DtSelectedDevices(devices, userGroupId, search), pageIndex, pageSize, out pageCount);
        }

        public List<LACPLinkAggregationInfoEntity> GetLacpInfoOfDevice(string devId)
        {
            return Contract.ToList<LACPLinkAggregationInfoEntity>(Data.LACPLinkAggregationInfoEntityAccess.GetLacpLinkInfos(devId));
        }

        public int GetManagedAPCount(string devId, string userGroupId, bool managedOnly)
        {
            return DtRows<Data.APManageRealtion>("Dvc_APManage", r => r.SwitchId == devId && (!managedOnly || r.Mnged)).Count;
        }

        public List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId)
        {
            return GetManagedAPInfos(out count, pageIndex, pageSize, switchId, userGroupId, null);
        }

        public List<ManagedAPInfo> GetManagedAPInfos(out int count, int pageIndex, int pageSize, string switchId, string userGroupId, SearchHelper search)
        {
            // The APs the switch reports; an AP counts as managed when it is a managed device of the group.
            List<Data.PermDevice> group = DtGroupDevices(userGroupId, true);
            List<Data.ManagedApStatusInfoEntity> states = DtRows<Data.ManagedApStatusInfoEntity>("Snr_MngAP_Status", s => s.SwitchId == switchId);
            var infos = DtRows<Data.APManageRealtion>("Dvc_APManage", r => r.SwitchId == switchId).Select(r =>
            {
                Data.PermDevice ap = group.FirstOrDefault(d => d._id == r.APId);
                Data.ManagedApStatusInfoEntity st = states.FirstOrDefault(s => s.APId == r.APId || s.ManagedAPMacAddress == r.APMac) ?? new Data.ManagedApStatusInfoEntity();
                string ip = ap != null ? ap.IP : st.ManagedAPIpAddress;
                return new ManagedAPInfo
                {
                    APId = r.APId,
                    APMAC = r.APMac,
                    APName = ap == null ? null : ap.DeviceName,
                    APIP = ip,
                    Managed = ap != null,
                    RunStatus = ap == null ? DeviceRunStatus.Unknown : (DeviceRunStatus)(int)ap.RunStatus,
                    RealStatus = r.MngStatus,
                    APStatus = st.ManagedAPStatus,
                    Age = st.ManagedAPAge,
                    Location = st.ManagedAPLocation ?? (ap == null ? null : ap.Location),
                    Model = ap != null && !string.IsNullOrEmpty(ap.Module) ? ap.Module : st.ManagedAPHWType,
                    PBSN = ap == null ? null : ap.PBSN,
                    Profile = st.ManagedAPProfileName,
                    ProfileID = st.ManagedAPProfileId,
                    SoftwareVersion = st.ManagedAPSoftwareVersion,
                    SortIP = DtSortIP(ip)
                };
            });
            List<ManagedAPInfo> list = DtSearch(infos, search);
            count = list.Count;
            return DtPage(list, pageIndex, pageSize, out _);
        }

        public Dictionary<string, string> GetManagedAPRadios(string deviceId, string selectedAPId)
        {
            var radios = new Dictionary<string, string>();
            foreach (string radio in (Data.ManagedAPRadioStatusInfoEntityAccess.GetAPRadioStatusByAPId(deviceId, selectedAPId) ?? new List<Data.ManagedAPRadioStatusInfoEntity>())
                .Select(r => r.RadioInterface).Where(r => !string.IsNullOrEmpty(r)).Distinct().OrderBy(r => r))
            {
                radios.Add(radio, radio);
            }
            return radios;
        }

        public ManagedAPRadioStatisticsInfoEntity GetManagedApRadioStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem)
        {
            return Contract.To<ManagedAPRadioStatisticsInfoEntity>(DtRows<Data.ManagedAPRadioStatisticsInfoEntity>("Snr_MngAP_Radio_Statistics",
                s => s.SwitchId == deviceId && s.ApId == selectedAPId && s.RadioInterface == selectedItem).LastOrDefault());
        }

        public ManagedAPRadioStatusInfoEntity GetManagedApRadioStatusInfoEntity(string switchID, string aPDeviceId, string selectedItem)
        {
            return Contract.To<ManagedAPRadioStatusInfoEntity>((Data.ManagedAPRadioStatusInfoEntityAccess.GetAPRadioStatusByAPId(switchID, aPDeviceId) ?? new List<Data.ManagedAPRadioStatusInfoEntity>())
                .LastOrDefault(r => r.RadioInterface == selectedItem));
        }

        public ManagedApStatisticsInfoEntity GetManagedApStatisitcsInfoEntity(string deviceId, string selectedAPId)
        {
            return Contract.To<ManagedApStatisticsInfoEntity>(DtRows<Data.ManagedApStatisticsInfoEntity>("Snr_MngAP_Statistics",
                s => s.SwitchId == deviceId && s.ApId == selectedAPId).LastOrDefault());
        }

        public ManagedApStatusInfoEntity GetManagedApStatusInfoEntity(out string strManagingSwitchName, out string strManagingSwitchId, string selectedAPId, string deviceId)
        {
            // The switch that manages the AP directly, which a peer switch of the cluster may be.
            strManagingSwitchId = Data.APManageRealtionAccess.GetSwitchIdDirectlyMngAP(selectedAPId);
            strManagingSwitchName = Data.PermDeviceAccess.GetDevNameById(strManagingSwitchId);
            var states = Data.ManagedApStatusInfoEntityAccess.GetApStatusByMngAPIds(new List<string> { selectedAPId }, deviceId);
            // An AP the switch manages but reports no status of shows, as in the managed-AP list, with what is known of it.
            bool managed = DtRows<Data.APManageRealtion>("Dvc_APManage", r => r.SwitchId == deviceId && r.APId == selectedAPId).Any();
            return Contract.To<ManagedApStatusInfoEntity>(states != null && states.Any() ? states.Last() : managed ? new Data.ManagedApStatusInfoEntity() : null);
        }

        public ManagedAPVAPStatisticsInfoEntity GetManagedApVAPStatisitcsInfoEntity(string deviceId, string selectedAPId, string selectedItem, string vapId)
        {
            return Contract.To<ManagedAPVAPStatisticsInfoEntity>(DtRows<Data.ManagedAPVAPStatisticsInfoEntity>("Snr_MngAP_VAP_Statistics",
                s => s.SwitchId == deviceId && s.ApId == selectedAPId && s.RadioInterface == selectedItem && s.ManagedVAPId == vapId).LastOrDefault());
        }

        public List<ManagedAPVAPStatus> GetManagedApVAPStatus(string deviceId, string selectedAPId, string selectedItem)
        {
            // The VAP's state is the state of its SSID on that radio.
            var states = Data.ManagedAPWirelessInfoEntityAccess.GetSSIDStatusDic(deviceId, selectedAPId, selectedItem) ?? new Dictionary<string, bool?>();
            return (Data.ManagedAPVAPStatusInfoEntityAccess.GetAPVAPStatusById(deviceId, selectedAPId, selectedItem) ?? new List<Data.ManagedAPVAPStatusInfoEntity>()).Select(v =>
            {
                var status = Contract.To<ManagedAPVAPStatus>(v);
                int index;
                status.VapIdIndex = int.TryParse(v.VAPId, out index) ? index : 0;
                status.VapStatus = v.VAPId != null && states.ContainsKey(v.VAPId) && states[v.VAPId] == true;
                return status;
            }).OrderBy(v => v.VapIdIndex).ToList();
        }

        public List<InventoryDevice> GetManagedDeviceList(string userGroupId, SearchHelper search)
        {
            var devices = DtGroupDevices(userGroupId, true).Select(d => new KeyValuePair<InventoryDevice, Data.PermDevice>(
                new InventoryDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, Identify = d.Identified, Model = d.Module }, d));
            return DtSearch(devices, search, p => p.Key, p => p.Value).Select(p => p.Key).ToList();
        }

        public List<PermDevice> GetNeedUserMngSwitchOfAPAttached(List<string> devIdsList, string userGroupId)
        {
            // The switches that manage the chosen APs but are not chosen themselves.
            devIdsList = devIdsList ?? new List<string>();
            List<string> switchIds = (Data.PermDeviceAccess.GetMngAPs(devIdsList) ?? new List<Data.PermDevice>())
                .Select(ap => Data.APManageRealtionAccess.GetSwitchIdDirectlyMngAP(ap._id))
                .Where(id => !string.IsNullOrEmpty(id) && !devIdsList.Contains(id)).Distinct().ToList();
            return Contract.ToList<PermDevice>(DtAllDevices().Where(d => switchIds.Contains(d._id)));
        }

        public List<PermDevice> GetPermDevicesByIds(List<string> ids)
        {
            ids = ids ?? new List<string>();
            return Contract.ToList<PermDevice>(DtAllDevices().Where(d => ids.Contains(d._id)));
        }

        public bool GetPingStatiticsInfoOfDevice(out int total, out int down, string devId, string userGroupId)
        {
            // The ping records kept for the device; a negative response time is a ping that got no answer.
            List<Data.PingSensor> pings = DtRows<Data.PingSensor>("Snr_Ping_Real", p => p.DevId == devId && p.IsEffective);
            total = pings.Count;
            down = pings.Count(p => p.ResponseTime < 0);
            return true;
        }

        public List<SimpleDevice> GetSimpleDevicesByIds(List<string> devIdList)
        {
            devIdList = devIdList ?? new List<string>();
            return DtAllDevices().Where(d => devIdList.Contains(d._id)).Select(DtSimple).ToList();
        }

        public string GetStandloneAPWorkMode(string devId)
        {
            return (Data.ManagedAPWirelessInfoEntityAccess.GetWirelessInfoOfSwitch(devId) ?? new List<Data.WirelessSSIDInfoEntity>())
                .OrderByDescending(w => w.ExecTime).Select(w => w.WifiMode).FirstOrDefault(m => !string.IsNullOrEmpty(m));
        }

        public List<CanManagedAPInfoEntity> GetSwitchCanManagedAPInfo(string devId)
        {
            return Contract.ToList<CanManagedAPInfoEntity>(Data.CanManagedAPInfoEntityAccess.GetCanBeManagedAPBySwitchId(devId));
        }

        public List<PortTrafficInfo> GetTrafficsByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            // Each port of the device with its latest traffic reading.
            List<Data.PortTrafficSensor> traffic = DtRows<Data.PortTrafficSensor>("Snr_PortTraffic_Real", t => t.DevId == devId);
            var rows = (Data.PortInfoAccess.GetPortInfo(devId) ?? new List<Data.PortInfo>()).Select(p =>
            {
                Data.PortTrafficSensor t = traffic.Where(s => s.ifIndex == p.ifIndex).OrderBy(s => s.ExecTime).LastOrDefault() ?? new Data.PortTrafficSensor();
                return new PortTrafficInfo
                {
                    ifIndex = p.ifIndex,
                    ifName = p.ifName,
                    ifSpeed = p.ifSpeed,
                    ifOperStatus = p.ifOperStatus,
                    ifLastChange = p.ifLastChange,
                    ifConnectorPresent = p.ifConnectorPresent,
                    ifInOctets = t.ifInOctets,
                    ifOutOctets = t.ifOutOctets,
                    ifHCInUcastPkts = t.ifHCInUcastPkts,
                    ifHCIOutUcastPkts = t.ifHCOutUcastPkts,
                    ifHCInMulticastPkts = t.ifHCInMulticastPkts,
                    ifHCOutMulticastPkts = t.ifHCOutMulticastPkts,
                    ifHCInBroadcastPkts = t.ifHCInBroadcastPkts,
                    ifHCOutBroadcastPkts = t.ifHCOutBroadcastPkts,
                    ifInDiscards = t.ifInDiscards,
                    ifOutDiscards = t.ifOutDiscards
                };
            }).OrderBy(p => p.ifIndex);
            return DtPage(DtSearch(rows, search), pageIndex, pageSize, out pageCount);
        }

        public List<VaildAPStateEntity> GetVaildAPStateEntity(string switchId)
        {
            return Contract.ToList<VaildAPStateEntity>(DtRows<Data.VaildAPStateEntity>(DtValidAPTable, v => v.SwitchId == switchId));
        }

        public List<WirelessSSIDInfoEntity> GetWirelessInfoEntity(string devId, SearchHelper search)
        {
            return DtSearch(Contract.ToList<WirelessSSIDInfoEntity>(Data.ManagedAPWirelessInfoEntityAccess.GetWirelessInfoOfSwitch(devId)), search);
        }

        public List<WirelessRelation> GetWirelessRelation(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper wlsSearch)
        {
            // The wireless switches of the group with their cluster, their APs and their clients.
            List<Data.PermDevice> switches = DtGroupDevices(userGroupId, true).Where(d => d.DevL1Class == "Unified Switch" || d.DevL1Class == "Wireless Controller").ToList();
            List<string> ids = switches.Select(d => d._id).ToList();
            List<Data.ClusterInfoEntity> clusters = DtRows<Data.ClusterInfoEntity>("Snr_Cluster_Info", c => ids.Contains(c.DevId));
            List<Data.APManageRealtion> relations = DtRows<Data.APManageRealtion>("Dvc_APManage", r => ids.Contains(r.SwitchId));
            var clients = Data.WirelessClientsInfoSensorAccess.GetWirelessClientCountDic(ids) ?? new Dictionary<string, int>();
            var rows = switches.Select(d =>
            {
                Data.ClusterInfoEntity cluster = clusters.LastOrDefault(c => c.DevId == d._id);
                return new WirelessRelation
                {
                    DevId = d._id,
                    DevIP = d.IP,
                    DevName = d.DeviceName,
                    ClusterId = cluster == null ? null : cluster.PeerGroupId,
                    ClusterMaster = cluster != null && cluster.ClusterControllerIndicator == true,
                    APCount = relations.Count(r => r.SwitchId == d._id),
                    CoreAPCount = relations.Count(r => r.SwitchId == d._id && r.Mnged),
                    ClientCount = clients.ContainsKey(d._id) ? clients[d._id] : 0
                };
            });
            return DtPage(DtSearch(rows, wlsSearch), pageIndex, pageSize, out pageCount);
        }

        public void SaveCustomModel(CustomDeviceIndentify model)
        {
            if (model != null)
            {
                Data.CustomDeviceIndentifyAccess.SaveCustomDevInfo(Contract.To<Data.CustomDeviceIndentify>(model));
            }
        }

        public List<InterfaceInfoView> SearchInterfaceViewBySearchHelper(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            // The interfaces of the group's devices, each with its device and its first VLAN.
            List<Data.PermDevice> devices = DtGroupDevices(userGroupId, true);
            List<string> ids = devices.Select(d => d._id).ToList();
            var rows = DtRows<Data.InterfaceInfo>("Snr_InterfaceInfo", i => ids.Contains(i.devId)).Select(i =>
            {
                Data.VLANInfo vlan = (i.vlanInfo ?? new List<Data.VLANInfo>()).FirstOrDefault() ?? new Data.VLANInfo();
                return new RennoNor.MitaLix.CoreServer.InterfaceInfoView
                {
                    _id = i._id, devId = i.devId, sysName = i.sysName, ip = i.ip, uip = i.uip, modelName = i.modelName, pbsn = i.pbsn, probeName = i.probeName,
                    ifIndex = i.ifIndex, ifName = i.ifName, ifMac = i.ifMac, learnedMac = i.learnedMac, learnedMacList = i.learnedMacList, learnedIfName = i.learnedIfName,
                    updateTime = i.updateTime, vlanInfo = i.vlanInfo, vlanId = vlan.vlanId, vlanName = vlan.vlanName, vlanType = vlan.vlanType, vlanPortStatus = vlan.vlanPortStatus,
                    haslink = !string.IsNullOrEmpty(i.learnedMac) || (i.learnedMacList != null && i.learnedMacList.Any()),
                    dev = devices.FirstOrDefault(d => d._id == i.devId)
                };
            });
            return Contract.ToList<InterfaceInfoView>(DtPage(DtSearch(rows, search), pageIndex, pageSize, out pageCount));
        }

        public List<PortLinkInfo> SearchPortLinkInfo(out int total, int num, int num2, string devId, string userGroupId, SearchHelper search)
        {
            // Each port of the device, its traffic and the device port at the other end of its link.
            List<Data.PortTrafficSensor> traffic = DtRows<Data.PortTrafficSensor>("Snr_PortTraffic_Real", t => t.DevId == devId);
            List<Data.NetLinkInfo> links = Data.NetLinkInfoAccess.GetLinkInfoByOneDev(devId) ?? new List<Data.NetLinkInfo>();
            var rows = (Data.PortInfoAccess.GetPortInfo(devId) ?? new List<Data.PortInfo>()).Select(p =>
            {
                Data.PortTrafficSensor t = traffic.Where(s => s.ifIndex == p.ifIndex).OrderBy(s => s.ExecTime).LastOrDefault() ?? new Data.PortTrafficSensor();
                Data.NetLinkInfo link = links.FirstOrDefault(l => (l.Source == devId && l.SourcePort == p.ifIndex) || (l.Object == devId && l.ObjectPort == p.ifIndex));
                bool source = link != null && link.Source == devId && link.SourcePort == p.ifIndex;
                string remoteId = link == null ? null : (source ? link.Object : link.Source);
                int remotePort = link == null ? 0 : (source ? link.ObjectPort : link.SourcePort);
                Data.PermDevice remote = remoteId == null ? null : Data.PermDeviceAccess.GetDeviceById(remoteId);
                return new PortLinkInfo
                {
                    DevId = devId,
                    PortIndex = p.ifIndex,
                    PortName = p.ifName,
                    ifOperStatus = p.ifOperStatus,
                    ifInOctets = t.ReceivedSpeed,
                    ifOutOctets = t.TransmittedSpeed,
                    TotalOutOctets = t.ReceivedSpeed + t.TransmittedSpeed,
                    RemoteDevId = remoteId,
                    RemoteDevIP = remote == null ? null : remote.IP,
                    RemoteDevName = remote == null ? null : remote.DeviceName,
                    RemotePortIndex = remotePort,
                    RemotePortName = remoteId == null ? null : Data.PortInfoAccess.GetPortName(remoteId, remotePort)
                };
            }).OrderBy(p => p.PortIndex);
            List<PortLinkInfo> list = DtSearch(rows, search);
            total = list.Count;
            return DtPage(list, num, num2, out _);
        }

        public DevAppendProp GetAppendPropById(string devId)
        {
            return string.IsNullOrEmpty(devId) ? null : Contract.To<DevAppendProp>(Data.DevAppendPropAccess.GetAppendPropById(devId));
        }

        public void UpdateAppendProp(DevAppendProp model)
        {
            if (model != null && Data.PermDeviceAccess.GetDeviceById(model.DeviceID) != null)
            {
                Data.DevAppendPropAccess.SaveOrUpdate(Contract.To<Data.DevAppendProp>(model));
            }
        }

        public void UpdateCustomDevice(PermDevice device)
        {
            // The basic information the user gave a device of the store.
            if (device != null && Data.PermDeviceAccess.GetDeviceById(device._id) != null)
            {
                Data.PermDeviceAccess.UpdateDevice(Contract.To<Data.PermDevice>(device));
            }
        }

        public void UpdateCustomModel(CustomDeviceIndentify model)
        {
            if (model != null)
            {
                Data.CustomDeviceIndentifyAccess.UpdateCustomDevInfo(Contract.To<Data.CustomDeviceIndentify>(model));
            }
        }

        public void UpdateSNMPInfo(string devId, string version, string userName, string password, string readCommunity, string writeCommunity)
        {
            // Kept with the device's system information (the communities as "read ω write"); the next
            // poll of the device, which the stand-in does not make, would use them.
            Data.PermDevice dev = Data.PermDeviceAccess.GetDeviceById(devId);
            if (dev == null)
            {
                return;
            }
            Action<Data.DevSystemInfo> set = info =>
            {
                info.AuthProtocol = version;
                info.AuthUserName = userName;
                info.AuthPassword = password;
                info.SNMPPara = readCommunity + Data.Constant.SplitMark + writeCommunity;
            };
            switch (DtSystemInfoTable(dev.DevL1Class))
            {
                case "Dvc_APSysInfo":
                    DtSaveSystemInfo<Data.APSystemInfo>("Dvc_APSysInfo", devId, set);
                    break;
                case "Dvc_WLSwitchSysInfo":
                    DtSaveSystemInfo<Data.WLSwitchSystemInfo>("Dvc_WLSwitchSysInfo", devId, set);
                    break;
                case "Dvc_SwitchSysInfo":
                    DtSaveSystemInfo<Data.SwitchSystemInfo>("Dvc_SwitchSysInfo", devId, set);
                    break;
                default:
                    DtSaveSystemInfo<Data.DevSystemInfo>("Dvc_BaseSysInfo", devId, set);
                    break;
            }
        }

        #region Shared by the devices and topology operations

        /// <summary>
        /// Per-client wireless records and a switch's valid-AP table: nothing in 005 names their
        /// tables, so the stand-in reads them under these names.
        /// </summary>
        private const string DtWirelessClientTable = "Snr_WirelessClient_Info";
        private const string DtValidAPTable = "Snr_MngAP_ValidAP";

        /// <summary>
        /// The site's names for device columns that the entity names otherwise.
        /// </summary>
        private static readonly Dictionary<string, string> DtAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Name", "DeviceName" }, { "Model", "Module" }, { "FW", "Firmware" }, { "HW", "Hardware" }, { "Identify", "Identified" }
        };

        private static List<T> DtRows<T>(string table, Func<T, bool> where)
        {
            return (Data.MongoDBOP.DBToList(Data.DataBaseConfig.DataBase.GetCollection<T>(table).AsQueryable()) ?? new List<T>()).Where(where).ToList();
        }

        private static List<Data.PermDevice> DtAllDevices()
        {
            return Data.PermDeviceAccess.GetAllDevice() ?? new List<Data.PermDevice>();
        }

        /// <summary>
        /// The managed devices of the user group; without noFilterRO, those reached read-only are left out.
        /// </summary>
        private static List<Data.PermDevice> DtGroupDevices(string userGroupId, bool noFilterRO)
        {
            List<string> ids = string.IsNullOrEmpty(userGroupId) ? null : Data.DevUsrGrpRelationAccess.GetDevIdsByUsrGrpId(userGroupId);
            return (Data.PermDeviceAccess.GetMngDevsByIds(ids ?? new List<string>()) ?? new List<Data.PermDevice>())
                .Where(d => noFilterRO || d.IsRO != true).ToList();
        }

        /// <summary>
        /// The devices as the site's device lists show them, with their device groups, searched on both.
        /// </summary>
        private static List<SelectedDevice> DtSelectedDevices(IEnumerable<Data.PermDevice> devices, string userGroupId, SearchHelper search)
        {
            var groups = (Data.DeviceGroupAccess.GetGroupsInUsrGrp(userGroupId) ?? new List<Data.DeviceGroupBase>()).ToDictionary(g => g._id, g => g.Name);
            var relations = (Data.DevGroupRelationAccess.GetAllRelatons() ?? new List<Data.DevGroupRelation>()).Where(r => r.GroupID != null && groups.ContainsKey(r.GroupID)).ToList();
            var rows = devices.Select(d => new KeyValuePair<SelectedDevice, Data.PermDevice>(new SelectedDevice
            {
                _id = d._id,
                Name = d.DeviceName,
                IP = d.IP,
                ProductName = d.ProductName,
                IsCustom = d.IsCustom,
                Identify = d.Identified,
                RunStatus = (DeviceRunStatus)(int)d.RunStatus,
                FW = d.Firmware,
                HW = d.Hardware,
                Location = d.Location,
                Managed = d.Managed,
                Model = d.Module,
                DeviceGroup = relations.Where(r => r.DeviceID == d._id).GroupBy(r => r.GroupID).ToDictionary(g => g.Key, g => groups[g.Key])
            }, d));
            return DtSearch(rows, search, p => p.Key, p => p.Value).Select(p => p.Key).ToList();
        }

        /// <summary>
        /// An IPv4 address as the number that sorts in address order; 0 for anything else.
        /// </summary>
        private static uint DtSortIP(string ip)
        {
            System.Net.IPAddress address;
            return ip != null && System.Net.IPAddress.TryParse(ip, out address) && address.GetAddressBytes().Length == 4
                ? RennoNor.MitaLix.Common.Tools.CommonUtils.IPConvertNum(ip, false) : 0;
        }

        private static SimpleDevice DtSimple(Data.PermDevice d)
        {
            return new SimpleDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, Dependency = d.Dependency, Identify = d.Identified, Managed = d.Managed, RunStatus = (DeviceRunStatus)(int)d.RunStatus };
        }

        private static Data.CustomDeviceIndentify DtCustomModel(string oid)
        {
            return string.IsNullOrEmpty(oid) ? null : (Data.CustomDeviceIndentifyAccess.GetAllCustomDevModels() ?? new List<Data.CustomDeviceIndentify>()).FirstOrDefault(m => m.OID == oid);
        }

        /// <summary>
        /// The table that keeps the system information of a device class.
        /// </summary>
        private static string DtSystemInfoTable(string devL1Class)
        {
            switch (devL1Class)
            {
                case "AP":
                    return "Dvc_APSysInfo";
                case "Unified Switch":
                case "Controller":
                case "Wireless Controller":
                    return "Dvc_WLSwitchSysInfo";
                case "Switch":
                case "Router":
                    return "Dvc_SwitchSysInfo";
                default:
                    return "Dvc_BaseSysInfo";
            }
        }

        private static Data.DevSystemInfo DtSystemInfo(string devId, string devL1Class)
        {
            var ids = new List<string> { devId };
            switch (DtSystemInfoTable(devL1Class))
            {
                case "Dvc_APSysInfo":
                    return (Data.APSystemInfoAccess.GetDevBaseInfo(ids) ?? new List<Data.DevSystemInfo>()).FirstOrDefault();
                case "Dvc_WLSwitchSysInfo":
                    return (Data.WLSwitchSystemInfoAccess.GetDevBaseInfo(ids) ?? new List<Data.DevSystemInfo>()).FirstOrDefault();
                case "Dvc_SwitchSysInfo":
                    var switches = Data.SwitchSystemInfoAccess.GetSystemInfoDic(ids);
                    return switches != null && switches.ContainsKey(devId) ? switches[devId] : null;
                default:
                    var infos = Data.DevSystemInfoAccess.GetSystemInfoDic(ids);
                    return infos != null && infos.ContainsKey(devId) ? infos[devId] : null;
            }
        }

        private static void DtSaveSystemInfo<T>(string table, string devId, Action<Data.DevSystemInfo> set) where T : Data.DevSystemInfo, new()
        {
            var collection = Data.DataBaseConfig.DataBase.GetCollection<T>(table);
            T info = DtRows<T>(table, i => i.DevId == devId).FirstOrDefault() ?? new T { _id = Data.Helper.GetMongoId(), DevId = devId };
            set(info);
            Data.MongoDBOP.DBSave(collection, info);
        }

        /// <summary>
        /// The rows filtered and sorted by the site's search: a field is read from the row, else from
        /// its source entity (under the entity's name for it); a field neither has matches nothing.
        /// </summary>
        private static List<T> DtSearch<T>(IEnumerable<T> rows, SearchHelper search)
        {
            return DtSearch(rows, search, r => r, r => null);
        }

        private static List<T> DtSearch<T>(IEnumerable<T> rows, SearchHelper search, Func<T, object> row, Func<T, object> source)
        {
            List<T> list = (rows ?? Enumerable.Empty<T>()).Where(r => r != null).ToList();
            if (search == null)
            {
                return list;
            }
            Func<T, string, object> value = (r, field) => DtValue(row(r), field) ?? DtValue(source(r), field);
            if (!string.IsNullOrEmpty(search.BlurSearchValue) && search.BlurSearchFileds != null)
            {
                list = list.Where(r => search.BlurSearchFileds.Any(f => DtText(value(r, f)).IndexOf(search.BlurSearchValue, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            }
            foreach (SearchCondition condition in (search.ExactSearch ?? new List<SearchCondition>()).Where(c => c != null && !string.IsNullOrEmpty(c.PropertyName)))
            {
                list = list.Where(r => DtMatch(DtCompare(value(r, condition.PropertyName), condition.PropertyValue), condition.Operator)).ToList();
            }
            if (!string.IsNullOrEmpty(search.SortFiled))
            {
                var comparer = Comparer<object>.Create(DtCompare);
                list = (search.Ascending ? list.OrderBy(r => value(r, search.SortFiled), comparer) : list.OrderByDescending(r => value(r, search.SortFiled), comparer)).ToList();
            }
            return list;
        }

        private static object DtValue(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            PropertyInfo property = item.GetType().GetProperty(field, flags) ?? (DtAliases.ContainsKey(field) ? item.GetType().GetProperty(DtAliases[field], flags) : null);
            return property == null ? null : property.GetValue(item, null);
        }

        private static string DtText(object value)
        {
            if (value is IDictionary)
            {
                return string.Join(",", ((IDictionary)value).Values.Cast<object>());
            }
            if (value is IEnumerable && !(value is string))
            {
                return string.Join(",", ((IEnumerable)value).Cast<object>());
            }
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Compares a field's value with a search value, which comes as text, a number or an enum name;
        /// a list or dictionary equals a value it holds.
        /// </summary>
        private static int DtCompare(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if ((a is IEnumerable && !(a is string)))
            {
                IEnumerable items = a is IDictionary ? ((IDictionary)a).Values : (IEnumerable)a;
                return items.Cast<object>().Any(i => DtCompare(i, b) == 0) ? 0 : 1;
            }
            try
            {
                if (a.GetType().IsEnum)
                {
                    object other = b is string ? Enum.Parse(a.GetType(), (string)b, true) : Enum.ToObject(a.GetType(), Convert.ToInt32(b));
                    return Convert.ToInt32(a).CompareTo(Convert.ToInt32(other));
                }
                if (!(a is string) && a is IComparable)
                {
                    return ((IComparable)a).CompareTo(Convert.ChangeType(b, a.GetType()));
                }
            }
            catch (Exception)
            {
                // A value of another kind is compared as text below.
            }
            return string.Compare(DtText(a), DtText(b), StringComparison.OrdinalIgnoreCase);
        }

        private static bool DtMatch(int compare, OperatorType op)
        {
            switch (op)
            {
                case OperatorType.NotEqual:
                    return compare != 0;
                case OperatorType.LessThan:
                    return compare < 0;
                case OperatorType.LessThanOrEqual:
                    return compare <= 0;
                case OperatorType.GreaterThan:
                    return compare > 0;
                case OperatorType.GreaterThanOrEqual:
                    return compare >= 0;
                default:
                    return compare == 0;
            }
        }

        /// <summary>
        /// One page of the rows by 005's paging (the index is kept within the pages there are); a page
        /// size of -1 or less gives every row. pageCount is the number of pages.
        /// </summary>
        private static List<T> DtPage<T>(List<T> rows, int pageIndex, int pageSize, out int pageCount)
        {
            if (pageSize <= 0)
            {
                pageCount = rows.Any() ? 1 : 0;
                return rows;
            }
            var page = new Data.MongoPage(pageIndex, pageSize);
            page.SetTotalCount(rows.Count);
            pageCount = page.GetPageCount();
            return rows.Skip(page.GetSkipCount()).Take(pageSize).ToList();
        }

        #endregion
    }
}
