// Part of the CoreServer stand-in (see Program.cs): the core operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public bool AllocationProbeSN(out List<string> sns, int count)
        {
            throw new NotImplementedException();
        }

        public void ApplySN(List<string> lNames, List<string> lCodes)
        {
            throw new NotImplementedException();
        }

        public string DeActivateOnline(string user, bool unbind)
        {
            throw new NotImplementedException();
        }

        public int GetCanAllocationProbeSNCount()
        {
            throw new NotImplementedException();
        }

        public List<CorePerformance> GetClusterCoreData(DataTimeSpan span, string coreId)
        {
            throw new NotImplementedException();
        }

        public List<ClusterCoreInfo> GetClusterCoreInfo()
        {
            throw new NotImplementedException();
        }

        public DateTime GetCoreLKExipreTime(CoreLicenseStatus status)
        {
            throw new NotImplementedException();
        }

        public List<CoreLicenseInfo> GetCoreLicense()
        {
            throw new NotImplementedException();
        }

        public CoreLicenseStatus GetCoreLicenseStatus()
        {
            throw new NotImplementedException();
        }

        public List<CorePerformance> GetCoreMachineInfo(DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public CoreSysInfo GetCoreSysInfo()
        {
            throw new NotImplementedException();
        }

        public CSUpdateStatus GetCoreUpdateStatus()
        {
            throw new NotImplementedException();
        }

        public List<ProbeInfo> GetProbeLicenseInfos()
        {
            throw new NotImplementedException();
        }

        public void ImportActivateInfo(out string content, string buffer)
        {
            throw new NotImplementedException();
        }

        public string RegisterOnline(List<string> sns, string dlmsUser)
        {
            throw new NotImplementedException();
        }

        public void ReleaseProbe(string pid)
        {
            throw new NotImplementedException();
        }

        public void ReleaseSN(List<string> lCodes)
        {
            throw new NotImplementedException();
        }

        public void ReloadResources(string lang)
        {
            throw new NotImplementedException();
        }

        public void ResetCoreUpdate()
        {
            throw new NotImplementedException();
        }

        public void CopyDiscoverConfig(List<DiscoverPara> paras, string pBSN)
        {
            throw new NotImplementedException();
        }

        public void DiscoverReset(List<string> arg)
        {
            throw new NotImplementedException();
        }

        public string DiscoverSingleDevice(string devId, string userId, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public ApDiscoverIPConfigInfoEntity GetApDiscoverIPConfigOfSwitch(string devId)
        {
            throw new NotImplementedException();
        }

        public ApDiscoveryVlanConfigInfoEntity GetApDiscoverVlanConfigOfSwitch(string devId)
        {
            throw new NotImplementedException();
        }

        public List<DiscoverPara> GetDiscoverConfigByPbsn(string pbsn)
        {
            throw new NotImplementedException();
        }

        public DiscoverPara GetDiscoverPara(string subnetId)
        {
            throw new NotImplementedException();
        }

        public string GetProbeIdBySN(string pbsn)
        {
            throw new NotImplementedException();
        }

        public ProbeInfo GetProbeInfoById(string local)
        {
            throw new NotImplementedException();
        }

        public List<EventDetail> GetProbeLatelyEvent(string pbsn, string userGroupId, int count)
        {
            throw new NotImplementedException();
        }

        public void SettingDiscoverConfig(List<DiscoverPara> paras, string pBSN)
        {
            throw new NotImplementedException();
        }

        public void UpdateProbeInfo(string pbid, string name, string location, string description, bool autoDiscover, int interval)
        {
            throw new NotImplementedException();
        }
    }
}
