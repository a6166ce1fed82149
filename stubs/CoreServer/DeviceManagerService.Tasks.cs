// Part of the CoreServer stand-in (see Program.cs): the tasks operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public string CreateBakProfile(Profile profile)
        {
            throw new NotImplementedException();
        }

        public string CreateBakScript(BakScript script)
        {
            throw new NotImplementedException();
        }

        public void CreateConfigProfileTask(Task task, Dictionary<string, string> deviceCredentialInfos, string id, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public bool CreateOrAppendCfgBak(ConfigBackup file, byte[] data, ref string fileId)
        {
            throw new NotImplementedException();
        }

        public string CreatePingTask(PingOptions options, string pbsn, string ip, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public string CreateProfile(Profile profile)
        {
            throw new NotImplementedException();
        }

        public string CreateScript(Script script)
        {
            throw new NotImplementedException();
        }

        public void CreateScriptTask(Task task, Dictionary<string, string> devArgs, string scriptid, UserContext ctx, bool flag)
        {
            throw new NotImplementedException();
        }

        public void CreateTask(Task task, Dictionary<string, string> taskDevs, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void DeleteFile(string fileid)
        {
            throw new NotImplementedException();
        }

        public void DeleteFiles(List<string> selIDs)
        {
            throw new NotImplementedException();
        }

        public void DeleteProfile(List<string> arg)
        {
            throw new NotImplementedException();
        }

        public byte[] DownloadFile(out string error, string fileId)
        {
            throw new NotImplementedException();
        }

        public string GetBakProfileContentXml(string xmlGUID)
        {
            throw new NotImplementedException();
        }

        public byte[] GetConfigBak(out string filename, out string devoid, string fileId)
        {
            throw new NotImplementedException();
        }

        public List<ConfigBackupRestoreRecord> GetDevBackupHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<FileManageView> GetDevConfigFileByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<string> GetDevIdsRelationTask(string tid)
        {
            throw new NotImplementedException();
        }

        public List<SimpleDevice> GetDeviceApplyedTask(out int deviceCount, int pageIndex, int pageSize, string taskId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public FileManage GetFileByFileId(string fileID)
        {
            throw new NotImplementedException();
        }

        public string GetFileContentByFileId(out string error, string fileId)
        {
            throw new NotImplementedException();
        }

        public List<FileManageView> GetFileView(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<FirmwareUpgradeRecord> GetFirmwareUpgradeHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<LogTaskView> GetLogTaskView(out int pageCount, out int taskCount, int pageIndex, int pageSize, string userGroupId, SearchHelper taskLogSearch)
        {
            throw new NotImplementedException();
        }

        public List<ModelInfo> GetModelInfosSupportedByProfile(string templateID)
        {
            throw new NotImplementedException();
        }

        public string GetOriginalProfileConfig(out string modulename, out string devOid, out string strWindowName, string taskId, string culture)
        {
            throw new NotImplementedException();
        }

        public Profile GetProfileById(string profileId)
        {
            throw new NotImplementedException();
        }

        public List<ProfileCategory> GetProfileCategory(string userGroupId, SearchHelper tempSearch, string culture)
        {
            throw new NotImplementedException();
        }

        public string GetProfileContentXml(string profileId)
        {
            throw new NotImplementedException();
        }

        public string GetProfileModuleManagedByDeviceTypeAndModuleName(string deviceObjectOID, string moduleName)
        {
            throw new NotImplementedException();
        }

        public ProfileScheme GetProfileSchemeByLabel(string label, string culture)
        {
            throw new NotImplementedException();
        }

        public List<ProfileTemplateView> GetProfileTemplateByTmpLabel(string label, string userGroupId, string culture)
        {
            throw new NotImplementedException();
        }

        public ProfileTemplateView GetProfileTemplateViewById(string profileMark, string userGroupId, string culture)
        {
            throw new NotImplementedException();
        }

        public List<ProfileView> GetProfiles(out int pageCount, int pageIndex, int pageSize, string mark, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<DeviceRestoreConfig> GetRestoreDeviceSetting(string taskId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<TaskResultDetail> GetResultDetailList(out int pageCount, string id, long time, int pageIndex, int pageSize)
        {
            throw new NotImplementedException();
        }

        public List<TaskResult> GetResultListByTaskId(out bool more, string taskId, int count, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public Script GetScriptById(string id)
        {
            throw new NotImplementedException();
        }

        public List<ScriptCategory> GetScriptCategory(string userGroupId, SearchHelper tempSearch)
        {
            throw new NotImplementedException();
        }

        public List<DeviceScriptTaskConfig> GetScriptDeviceSetting(string strTaskID, SearchHelper devSearch)
        {
            throw new NotImplementedException();
        }

        public List<ScriptDevice> GetScriptDevicesByIds(out int charCount, int index, int size, List<string> ids, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<string> GetSubConfigHtmlLabel(string oid, string moduleName)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetSupportConfigDevices(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<ScriptDevice> GetSupportProfileDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, bool stack, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<ScriptDevice> GetSupportScriptDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<ProfileInfoEntity> GetSwitchManagedAPProfile(string devId)
        {
            throw new NotImplementedException();
        }

        public Task GetTaskByID(string id)
        {
            throw new NotImplementedException();
        }

        public List<TaskView> GetTaskView(out int pageCount, out int count, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<TaskView> GetTaskViewByDeviceId(out int pageCount, out int count, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public string GetTemplateContent(string strOID, TemplateCategory configProfile, string strModuleName)
        {
            throw new NotImplementedException();
        }

        public string GetTemplateName(string oid, TemplateCategory configJS, string moduleName)
        {
            throw new NotImplementedException();
        }

        public string GetTskOriginalProfile(string taskId, TaskKind kind)
        {
            throw new NotImplementedException();
        }

        public string ProfileDataConvert(Dictionary<object, object> dic, string modulename)
        {
            throw new NotImplementedException();
        }

        public void QuicklyTask(out string result, string devId, string para, string userGroupId, TaskKind kind, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> SelectDevicesByTaskKind(out int pageCount, int pageIndex, int pageSize, string userGroupId, TaskKind configBackup, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public void SetFileNote(string fileid, string note)
        {
            throw new NotImplementedException();
        }

        public void SetTaskState(string taskId, TaskState state, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void UpdateProfile(Profile profile)
        {
            throw new NotImplementedException();
        }
    }
}
