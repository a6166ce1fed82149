// Part of the CoreServer stand-in (see Program.cs): the tasks operations of IDeviceManager.
// A task that would run on devices is stored with its device relations as the real server did;
// its run is recorded (outcome and one detail per device) as failed, for no device answers here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using MongoDB.Bson;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;
using Devices = RennoNor.MitaLix.AbstractDevices;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public string CreateBakProfile(Profile profile)
        {
            Data.Profile p = Contract.To<Data.Profile>(profile);
            var bak = new Data.BakProfile { TmpId = p.TmpId, Content = p.Content, OIDS = p.OIDS };
            Data.BakProfileAccess.SaveBakProfile(bak);
            return bak._id;
        }

        public string CreateBakScript(BakScript script)
        {
            Data.BakScript bak = Contract.To<Data.BakScript>(script);
            bak._id = null;
            Data.BakScriptAccess.SaveBakScript(bak);
            return bak._id;
        }

        public void CreateConfigProfileTask(Task task, Dictionary<string, string> deviceCredentialInfos, string id, UserContext ctx)
        {
            Data.Task t = TaskShared.SaveTask(task, ctx);
            TaskShared.Relate(t, deviceCredentialInfos, id);
            Data.Profile profile = TaskShared.AnyProfile(id);
            if (profile != null && TaskShared.ModulesXml() != null)
            {
                foreach (string oid in TaskShared.DevicesByIds(deviceCredentialInfos.Keys.ToList()).Select(d => d.OID).Distinct())
                {
                    string content = Devices.Profile.InvokeTemplate.SaveAllToProfile(profile.Content, Devices.Profile.InvokeTemplate.GetProfileModuleManaged(oid, profile.TmpId), profile.TmpId, oid);
                    Data.ExecProfileAccess.SaveExecProfile(new Data.ExecProfile { TskId = t._id, DevOID = oid, Content = content });
                }
            }
            TaskShared.Run(t);
        }

        public bool CreateOrAppendCfgBak(ConfigBackup file, byte[] data, ref string fileId)
        {
            if (string.IsNullOrEmpty(fileId))
            {
                fileId = Data.Helper.GetMongoId();
                using (var stream = new MemoryStream(data ?? new byte[0]))
                {
                    if (!Data.Helper.SaveFile(fileId, stream))
                    {
                        return false;
                    }
                }
            }
            else
            {
                Data.Helper.AppendFile(fileId, data);
            }
            if (file != null)
            {
                byte[] all = Data.Helper.GetFileByName(fileId) ?? new byte[0];
                Data.FileManageAccess.Save(new Data.FileManage
                {
                    CreateTime = DateTime.Now, Kind = Data.FileKind.CFG, FileId = fileId, FileName = file.FileName, Length = all.Length,
                    MD5 = TaskShared.Md5(all), DevIds = string.IsNullOrEmpty(file.DevId) ? new List<string>() : new List<string> { file.DevId }, UserUpload = true, Note = file.Description
                });
            }
            return true;
        }

        public string CreatePingTask(PingOptions options, string pbsn, string ip, UserContext ctx)
        {
            var task = new Task { TaskName = "Ping " + ip, Kind = TaskKind.Ping, TaskEffect = EffectPeriod.Immediate, Hidden = true, UsrGrpId = ctx == null ? null : ctx.CurrentUserGroupId,
                Paras = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", options.NumberOfPackets, options.PacketSize, options.TimeOut, options.TTL) };
            Data.Task t = TaskShared.SaveTask(task, ctx);
            TaskShared.Relate(t, new Dictionary<string, string> { { Data.PermDeviceAccess.GetDevIdByIP(pbsn, ip) ?? string.Empty, ip } }, null);
            // No device answers: each packet's reply timed out.
            t.PingResult = Enumerable.Range(0, options.NumberOfPackets).Select(n => new Data.PingSensor { ExecTime = DateTime.Now, ResponseTime = 0 }).ToList();
            TaskShared.Run(t);
            return t._id;
        }

        public string CreateProfile(Profile profile)
        {
            Data.Profile p = Contract.To<Data.Profile>(profile);
            p._id = null;
            p.CreateTime = DateTime.Now;
            Data.ProfileAccess.SaveProfile(p);
            return p._id;
        }

        public string CreateScript(Script script)
        {
            Data.Script s = Contract.To<Data.Script>(script);
            s.CreateTime = DateTime.Now;
            Data.ScriptAccess.SaveScript(s);
            return s._id;
        }

        public void CreateScriptTask(Task task, Dictionary<string, string> devArgs, string scriptid, UserContext ctx, bool flag)
        {
            Data.Task t = TaskShared.SaveTask(task, ctx);
            TaskShared.Relate(t, devArgs, scriptid);
            TaskShared.Run(t);
        }

        public void CreateTask(Task task, Dictionary<string, string> taskDevs, UserContext ctx)
        {
            Data.Task t = TaskShared.SaveTask(task, ctx);
            TaskShared.Relate(t, taskDevs, null);
            TaskShared.Run(t);
        }

        public void DeleteFile(string fileid)
        {
            Data.MongoDBOP.DBRemove(TaskShared.Files, Query.EQ("FileId", fileid ?? string.Empty));
            Data.Helper.DeleteFileByName(fileid);
        }

        public void DeleteFiles(List<string> selIDs)
        {
            (selIDs ?? new List<string>()).ForEach(DeleteFile);
        }

        public void DeleteProfile(List<string> arg)
        {
            Data.MongoDBOP.DBRemove(TaskShared.Store<Data.Profile>("Tsk_Profile"), Query.In("_id", new BsonArray(arg ?? new List<string>())));
        }

        public byte[] DownloadFile(out string error, string fileId)
        {
            byte[] data = TaskShared.FileBytes(fileId);
            error = data == null ? string.Format("File {0} is not stored on the Core Server.", fileId) : string.Empty;
            return data;
        }

        public string GetBakProfileContentXml(string xmlGUID)
        {
            Data.Profile profile = TaskShared.AnyProfile(xmlGUID);
            return profile == null ? null : Devices.Profile.InvokeTemplate.SaveAllToXml(profile.Content, profile.TmpId);
        }

        public byte[] GetConfigBak(out string filename, out string devoid, string fileId)
        {
            Data.FileManage file = TaskShared.FileById(fileId);
            Data.PermDevice device = file == null || file.DevIds == null ? null : Data.PermDeviceAccess.GetDeviceById(file.DevIds.FirstOrDefault());
            filename = file == null ? null : file.FileName;
            devoid = device == null ? null : device.OID;
            return TaskShared.FileBytes(fileId);
        }

        public List<ConfigBackupRestoreRecord> GetDevBackupHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            int count;
            var records = (Data.DevBackupHistoryAccess.GetHistoryOfDevs(TaskShared.GroupDeviceIds(userGroupId)) ?? new List<Data.DevBackupHistory>())
                .Select(h => new ConfigBackupRestoreRecord { DevId = h.DevId, DevIP = h.DevIP, DevName = h.DevName, DevMAC = h.DevMAC, DevModel = h.DevModel, ExecTime = h.ExecTime,
                    Kind = h.Backup ? "Backup" : "Restore", Status = h.Success ? "Success" : "Failed" });
            return TaskShared.Page(records, search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<FileManageView> GetDevConfigFileByDevId(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            int count;
            return TaskShared.Page(TaskShared.FileViews(userGroupId).Where(f => f.Kind == FileKind.CFG && f.DevIds != null && f.DevIds.Contains(devId)), search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<string> GetDevIdsRelationTask(string tid)
        {
            return Data.DevTaskRelationAccess.GetDeviceIDList2(tid);
        }

        public List<SimpleDevice> GetDeviceApplyedTask(out int deviceCount, int pageIndex, int pageSize, string taskId, SearchHelper search)
        {
            int count;
            return TaskShared.Page(TaskShared.DevicesByIds(Data.DevTaskRelationAccess.GetDeviceIDList2(taskId)).Select(TaskShared.ToSimple), search, pageIndex, pageSize, out deviceCount, out count);
        }

        public FileManage GetFileByFileId(string fileID)
        {
            return Contract.To<FileManage>(TaskShared.FileById(fileID));
        }

        public string GetFileContentByFileId(out string error, string fileId)
        {
            byte[] data = DownloadFile(out error, fileId);
            return data == null ? string.Empty : Encoding.UTF8.GetString(data);
        }

        public List<FileManageView> GetFileView(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            int count;
            return TaskShared.Page(TaskShared.FileViews(userGroupId), search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<FirmwareUpgradeRecord> GetFirmwareUpgradeHistory(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            int count;
            List<string> devIds = TaskShared.GroupDeviceIds(userGroupId);
            var records = TaskShared.Store<Data.FirmwareUpgradeHistory>("Tsk_FirmwareUpgradeRecord").AsQueryable().Where(h => devIds.Contains(h.DevId)).ToList()
                .OrderByDescending(h => h.ExecTime)
                .Select(h => new FirmwareUpgradeRecord { DevId = h.DevId, DevIP = h.DevIP, DevMAC = h.DevMAC, DevName = h.DevName, DevModel = h.DevModel, ExecTime = h.ExecTime,
                    PreFirmware = h.PreFirmware, UpdateFirmware = h.UpdateFirmware, Result = TaskShared.EnumAs<TempStatus>(h.Success) });
            // The page's result filter names the record's Result "Status".
            (search == null || search.ExactSearch == null ? new List<SearchCondition>() : search.ExactSearch).Where(c => c.PropertyName == "Status").ToList().ForEach(c => c.PropertyName = "Result");
            return TaskShared.Page(records, search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<LogTaskView> GetLogTaskView(out int pageCount, out int taskCount, int pageIndex, int pageSize, string userGroupId, SearchHelper taskLogSearch)
        {
            List<Data.Task> tasks = TaskShared.GroupTasks(userGroupId);
            Dictionary<string, List<Data.TaskOutcome>> outcomes = (Data.TaskOutcomeAccess.GetOutcomesOfTask(tasks.Select(t => t._id).ToList()) ?? new List<Data.TaskOutcome>())
                .GroupBy(o => o.TaskId).ToDictionary(g => g.Key, g => g.OrderBy(o => o.ScheduleTick).ToList());
            Dictionary<string, string> names = TaskShared.AccountNames();
            var logs = tasks.Where(t => outcomes.ContainsKey(t._id)).Select(t => new LogTaskView
            {
                _id = t._id, TaskName = t.TaskName, Description = t.Description, Kind = TaskShared.EnumAs<TaskKind>(t.Kind), TaskEffect = TaskShared.EnumAs<EffectPeriod>(t.TaskEffect),
                Repeat = t.ExecDate, CreateTime = t.CreateTime, StartTime = TaskShared.TickTime(outcomes[t._id].First().ScheduleTick), EndTime = TaskShared.TickTime(outcomes[t._id].Last().ScheduleTick),
                Creator = TaskShared.NameOf(names, t.Creator), DeviceCount = outcomes[t._id].Last().DevCount, Result = TaskShared.EnumAs<TaskOutcomeStatus>(outcomes[t._id].Last().Status)
            });
            return TaskShared.Page(logs.OrderByDescending(l => l.EndTime), taskLogSearch, pageIndex, pageSize, out pageCount, out taskCount);
        }

        public List<ModelInfo> GetModelInfosSupportedByProfile(string templateID)
        {
            XmlNode node = TaskShared.ModuleNode(templateID);
            XmlNode types = node == null ? null : node.SelectSingleNode("DeviceTypes") ?? node.FirstChild;
            List<string> oids = types == null ? new List<string>() : types.ChildNodes.OfType<XmlElement>().Select(e => e.GetAttribute("oid")).Where(o => o.Length > 0).ToList();
            List<string> present = (Data.PermDeviceAccess.GetDevicesByOID(oids) ?? new List<Data.PermDevice>()).Select(d => d.OID).ToList();
            return oids.Select(o => new ModelInfo { OID = o, Model = Data.DeviceIdentifyAccess.GetModuleByOid(o) ?? o, SysContain = present.Contains(o) }).ToList();
        }

        public string GetOriginalProfileConfig(out string modulename, out string devOid, out string strWindowName, string taskId, string culture)
        {
            Data.DevTaskRelation relation = (Data.DevTaskRelationAccess.GetTaskRelationList(taskId) ?? new List<Data.DevTaskRelation>()).FirstOrDefault();
            Data.Profile profile = relation == null ? null : TaskShared.AnyProfile(relation.Reference);
            modulename = profile == null ? null : profile.TmpId;
            devOid = profile == null || profile.OIDS == null ? null : string.Join(",", profile.OIDS);
            strWindowName = profile == null ? null : Devices.ProfileAccess.GetProfileNameText(profile.TmpId, culture);
            return profile == null ? null : profile._id;
        }

        public Profile GetProfileById(string profileId)
        {
            return Contract.To<Profile>((Data.ProfileAccess.GetProfilesByIds(new List<string> { profileId }) ?? new List<Data.Profile>()).FirstOrDefault());
        }

        public List<ProfileCategory> GetProfileCategory(string userGroupId, SearchHelper tempSearch, string culture)
        {
            int pageCount, count;
            XmlDocument modules = TaskShared.ModulesXml();
            var categories = (modules == null ? new List<XmlElement>() : modules.SelectNodes("/Profiles/Profile").OfType<XmlElement>().ToList())
                .Select(e => e.GetAttribute("ProfileNameValue"))
                .Select(v => new ProfileCategory { Label = v, Name = Devices.ProfileAccess.GetProfileNameText(v, culture), Description = Devices.ProfileAccess.GetProfileDescription(v, culture) });
            return TaskShared.Page(categories, tempSearch, -1, -1, out pageCount, out count);
        }

        public string GetProfileContentXml(string profileId)
        {
            return GetBakProfileContentXml(profileId);
        }

        public string GetProfileModuleManagedByDeviceTypeAndModuleName(string deviceObjectOID, string moduleName)
        {
            return TaskShared.ModulesXml() == null ? null : Devices.Profile.InvokeTemplate.GetProfileModuleManaged(deviceObjectOID ?? string.Empty, moduleName);
        }

        public ProfileScheme GetProfileSchemeByLabel(string label, string culture)
        {
            return TaskShared.ModuleNode(label) == null ? null
                : new ProfileScheme { Name = Devices.ProfileAccess.GetProfileNameText(label, culture), Description = Devices.ProfileAccess.GetProfileDescription(label, culture) };
        }

        public List<ProfileTemplateView> GetProfileTemplateByTmpLabel(string label, string userGroupId, string culture)
        {
            ProfileTemplateView view = GetProfileTemplateViewById(label, userGroupId, culture);
            return view == null ? new List<ProfileTemplateView>() : new List<ProfileTemplateView> { view };
        }

        public ProfileTemplateView GetProfileTemplateViewById(string profileMark, string userGroupId, string culture)
        {
            if (TaskShared.ModuleNode(profileMark) == null)
            {
                return null;
            }
            List<ModelInfo> models = GetModelInfosSupportedByProfile(profileMark);
            return new ProfileTemplateView
            {
                Label = profileMark, Name = Devices.ProfileAccess.GetProfileNameText(profileMark, culture), SuitableFor = models,
                Different = Devices.ProfileAccess.GetProfileIsDifferent(profileMark, string.Join(",", models.Select(m => m.OID))),
                StoreProfileCount = (Data.ProfileAccess.GetAllProfiles(profileMark, userGroupId, true) ?? new List<Data.Profile>()).Count
            };
        }

        public List<ProfileView> GetProfiles(out int pageCount, int pageIndex, int pageSize, string mark, string userGroupId, SearchHelper search)
        {
            int count;
            var views = (Data.ProfileAccess.GetAllProfiles(mark, userGroupId, true) ?? new List<Data.Profile>())
                .Select(p => new ProfileView { _id = p._id, ProfileName = p.ProfileName, Description = p.Description, CreateTime = p.CreateTime });
            return TaskShared.Page(views, search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<DeviceRestoreConfig> GetRestoreDeviceSetting(string taskId, SearchHelper search)
        {
            int pageCount, count;
            var configs = TaskShared.RelationsWithDevices(taskId).Select(r => new DeviceRestoreConfig
            {
                DevId = r.Key.DeviceID, DevIP = r.Value == null ? null : r.Value.IP, DevName = r.Value == null ? null : r.Value.DeviceName, FileId = r.Key.Para,
                FileName = (TaskShared.FileById(r.Key.Para) ?? new Data.FileManage()).FileName
            });
            return TaskShared.Page(configs, search, -1, -1, out pageCount, out count);
        }

        public List<TaskResultDetail> GetResultDetailList(out int pageCount, string id, long time, int pageIndex, int pageSize)
        {
            int count;
            var details = (Data.TaskOtcDetailAccess.GetOctDetialByOutId(id, TaskShared.FromExtTime(time)) ?? new List<Data.TaskOtcDetail>()).Select(d =>
            {
                Data.PermDevice device = Data.PermDeviceAccess.GetDeviceById(d.DevId) ?? new Data.PermDevice();
                return new TaskResultDetail { DevName = device.DeviceName, DevIP = device.IP, DevMAC = device.MAC, Content = d.Content,
                    Status = string.IsNullOrEmpty(d.Exception) ? TaskOutcomeStatus.Success : TaskOutcomeStatus.Failed };
            });
            return TaskShared.Page(details, null, pageIndex, pageSize, out pageCount, out count);
        }

        public List<TaskResult> GetResultListByTaskId(out bool more, string taskId, int count, SearchHelper search)
        {
            List<Data.TaskOutcome> outcomes = (Data.TaskOutcomeAccess.GetOutcomesOfTask(taskId) ?? new List<Data.TaskOutcome>()).OrderByDescending(o => o.ScheduleTick).ToList();
            more = outcomes.Count > count + TaskShared.ResultBatch;
            return outcomes.Skip(count).Take(TaskShared.ResultBatch)
                .Select(o => new TaskResult { TaskId = o.TaskId, ExtTime = TaskShared.ToExtTime(o.ScheduleTick), Status = TaskShared.EnumAs<TaskOutcomeStatus>(o.Status) }).ToList();
        }

        public Script GetScriptById(string id)
        {
            return Contract.To<Script>(TaskShared.Store<Data.Script>("Tsk_Script").AsQueryable().FirstOrDefault(s => s._id == id));
        }

        public List<ScriptCategory> GetScriptCategory(string userGroupId, SearchHelper tempSearch)
        {
            int pageCount, count;
            var scripts = (Data.ScriptAccess.GetScriptsByUsrGrpId(userGroupId, true) ?? new List<Data.Script>()).Select(s => new ScriptCategory { _id = s._id, Name = s.Name });
            return TaskShared.Page(scripts, tempSearch, -1, -1, out pageCount, out count);
        }

        public List<DeviceScriptTaskConfig> GetScriptDeviceSetting(string strTaskID, SearchHelper devSearch)
        {
            int pageCount, count;
            var configs = TaskShared.RelationsWithDevices(strTaskID).Select(r => new DeviceScriptTaskConfig
            {
                DevId = r.Key.DeviceID, DevIP = r.Value == null ? null : r.Value.IP, DevName = r.Value == null ? null : r.Value.DeviceName, Config = r.Key.Para
            });
            return TaskShared.Page(configs, devSearch, -1, -1, out pageCount, out count);
        }

        public List<ScriptDevice> GetScriptDevicesByIds(out int charCount, int index, int size, List<string> ids, string userGroupId, SearchHelper search)
        {
            int count;
            List<string> wanted = ids ?? new List<string>();
            return TaskShared.Page(TaskShared.GroupDevices(userGroupId).Where(d => wanted.Contains(d._id)).Select(d => TaskShared.ToScript(d, userGroupId)), search, index, size, out charCount, out count);
        }

        public List<string> GetSubConfigHtmlLabel(string oid, string moduleName)
        {
            return TaskShared.Templates(oid).Where(t => t.Category == Data.TemplateCategory.ConfigHtml && t.Label != null && moduleName != null
                && t.Label.StartsWith(moduleName, StringComparison.OrdinalIgnoreCase) && !t.Label.Equals(moduleName, StringComparison.OrdinalIgnoreCase)).Select(t => t.Name).ToList();
        }

        public List<SelectedDevice> GetSupportConfigDevices(out int pageCount, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            return SelectDevicesByTaskKind(out pageCount, pageIndex, pageSize, userGroupId, TaskKind.ConfigBackup, search);
        }

        public List<ScriptDevice> GetSupportProfileDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, bool stack, string userGroupId, SearchHelper search)
        {
            int count, unit;
            var devices = TaskShared.GroupDevices(userGroupId).Where(d => oids != null && oids.Contains(d.OID) && GetDeviceStackStatus(out unit, d._id) == stack);
            return TaskShared.Page(devices.Select(d => TaskShared.ToScript(d, userGroupId)), search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<ScriptDevice> GetSupportScriptDeviceByOIDList(out int pageCount, int pageIndex, int pageSize, List<string> oids, string userGroupId, SearchHelper search)
        {
            int count;
            var devices = TaskShared.SupportingDevices(userGroupId, Data.TaskKind.ScriptConfig).Where(d => oids == null || oids.Contains(d.OID));
            return TaskShared.Page(devices.Select(d => TaskShared.ToScript(d, userGroupId)), search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<ProfileInfoEntity> GetSwitchManagedAPProfile(string devId)
        {
            return Contract.ToList<ProfileInfoEntity>(Data.ProfileInfoEntityAccess.GetProfileInfoBySwitchId(devId));
        }

        public Task GetTaskByID(string id)
        {
            return Contract.To<Task>(TaskShared.TaskById(id));
        }

        public List<TaskView> GetTaskView(out int pageCount, out int count, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            return TaskShared.Page(TaskShared.Views(TaskShared.GroupTasks(userGroupId)), search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<TaskView> GetTaskViewByDeviceId(out int pageCount, out int count, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            List<string> taskIds = Data.DevTaskRelationAccess.GetTaskIDList(devId) ?? new List<string>();
            return TaskShared.Page(TaskShared.Views(TaskShared.GroupTasks(userGroupId).Where(t => taskIds.Contains(t._id)).ToList()), search, pageIndex, pageSize, out pageCount, out count);
        }

        public string GetTemplateContent(string strOID, TemplateCategory configProfile, string strModuleName)
        {
            Data.Template template = TaskShared.Template(strOID, configProfile, strModuleName);
            return template == null ? null : template.Content;
        }

        public string GetTemplateName(string oid, TemplateCategory configJS, string moduleName)
        {
            Data.Template template = TaskShared.Template(oid, configJS, moduleName);
            return template == null ? null : template.Name;
        }

        public string GetTskOriginalProfile(string taskId, TaskKind kind)
        {
            Data.DevTaskRelation relation = (Data.DevTaskRelationAccess.GetTaskRelationList(taskId) ?? new List<Data.DevTaskRelation>()).FirstOrDefault();
            if (relation == null || kind == TaskKind.ConfigBackup || kind == TaskKind.ConfigRestore || kind == TaskKind.ProfileConfig)
            {
                return string.Empty;
            }
            if (kind == TaskKind.ScriptConfig)
            {
                Data.BakScript script = TaskShared.Store<Data.BakScript>("Tsk_BakScript").AsQueryable().FirstOrDefault(s => s._id == relation.Reference);
                return script == null ? string.Empty : script.Content;
            }
            if (kind == TaskKind.FirmwareUpgrade)
            {
                Data.FileManage file = TaskShared.FileById(relation.Para);
                return file == null ? relation.Para : file.FileName;
            }
            return relation.Para;
        }

        public string ProfileDataConvert(Dictionary<object, object> dic, string modulename)
        {
            return Devices.Profile.InvokeTemplate.SaveAllToXml(dic == null ? null : new Hashtable(dic), modulename);
        }

        public void QuicklyTask(out string result, string devId, string para, string userGroupId, TaskKind kind, UserContext ctx)
        {
            Data.Task t = TaskShared.SaveTask(new Task { TaskName = kind.ToString(), Kind = kind, TaskEffect = EffectPeriod.Immediate, UsrGrpId = userGroupId }, ctx);
            TaskShared.Relate(t, new Dictionary<string, string> { { devId ?? string.Empty, para } }, null);
            TaskShared.Run(t);
            result = t._id;
        }

        public List<SelectedDevice> SelectDevicesByTaskKind(out int pageCount, int pageIndex, int pageSize, string userGroupId, TaskKind configBackup, SearchHelper search)
        {
            int count;
            var devices = TaskShared.SupportingDevices(userGroupId, TaskShared.EnumAs<Data.TaskKind>(configBackup));
            return TaskShared.Page(devices.Select(d => TaskShared.ToSelected(d, userGroupId)), search, pageIndex, pageSize, out pageCount, out count);
        }

        public void SetFileNote(string fileid, string note)
        {
            Data.FileManage file = TaskShared.FileById(fileid);
            if (file != null)
            {
                file.Note = note;
                Data.FileManageAccess.Update(file);
            }
        }

        public void SetTaskState(string taskId, TaskState state, UserContext ctx)
        {
            Data.Task t = TaskShared.TaskById(taskId);
            if (t != null)
            {
                t.State = TaskShared.EnumAs<Data.TaskState>(state);
                Data.MongoDBOP.DBSave(TaskShared.Tasks, t);
                Data.SystemLogAccess.WriteLog(state == TaskState.Pause ? Data.Constant.LogAction_Pause : Data.Constant.LogAction_Activate, ctx == null ? null : ctx.UserName, t.TaskName, string.Empty, Data.LogSource.Task);
            }
        }

        public void UpdateProfile(Profile profile)
        {
            Data.ProfileAccess.UpdateProfile(Contract.To<Data.Profile>(profile));
        }

        /// <summary>
        /// Store access, searches, device views and the task life cycle shared by the tasks and
        /// reports operations.
        /// </summary>
        private static class TaskShared
        {
            /// <summary>
            /// How many runs one request for a task's results brings.
            /// </summary>
            public const int ResultBatch = 20;

            /// <summary>
            /// What a run's detail records for each device: no device answers the stand-in.
            /// </summary>
            public const string NoAnswerContent = "Receive result timeout!";
            public const string NoAnswerException = "No device answered.";

            public static MongoDB.Driver.MongoCollection<T> Store<T>(string name)
            {
                return Data.DataBaseConfig.DataBase.GetCollection<T>(name);
            }

            public static MongoDB.Driver.MongoCollection<Data.Task> Tasks
            {
                get { return Store<Data.Task>("Tsk_TaskInfo"); }
            }

            public static MongoDB.Driver.MongoCollection<Data.FileManage> Files
            {
                get { return Store<Data.FileManage>("File_Management"); }
            }

            #region Search and paging

            /// <summary>
            /// The items the search keeps (every exact condition holds, the quick search value is in
            /// one of its fields), in its order, cut to the page; pageCount is the number of pages
            /// and count the number of items. A page index or size below 1 gives every item.
            /// </summary>
            public static List<T> Page<T>(IEnumerable<T> items, SearchHelper search, int pageIndex, int pageSize, out int pageCount, out int count)
            {
                IEnumerable<T> list = items ?? Enumerable.Empty<T>();
                if (search != null)
                {
                    foreach (SearchCondition condition in search.ExactSearch ?? new List<SearchCondition>())
                    {
                        SearchCondition c = condition;
                        list = list.Where(i => Holds(i, c));
                    }
                    if (!string.IsNullOrEmpty(search.BlurSearchValue) && search.BlurSearchFileds != null)
                    {
                        list = list.Where(i => search.BlurSearchFileds.Any(f => Data.SearchCheck.StringCheck(Text(Value(i, f)), search.BlurSearchValue)));
                    }
                    if (!string.IsNullOrEmpty(search.SortFiled) && typeof(T).GetProperty(search.SortFiled) != null)
                    {
                        list = search.Ascending ? list.OrderBy(i => Value(i, search.SortFiled), Comparer.Instance) : list.OrderByDescending(i => Value(i, search.SortFiled), Comparer.Instance);
                    }
                }
                List<T> all = list.ToList();
                count = all.Count;
                if (pageIndex < 1 || pageSize < 1)
                {
                    pageCount = 1;
                    return all;
                }
                var page = new Data.MongoPage(pageIndex, pageSize);
                page.SetTotalCount(count);
                pageCount = page.GetPageCount();
                return all.Skip(page.GetSkipCount()).Take(pageSize).ToList();
            }

            /// <summary>
            /// Text compares by containing the condition's text; other values by order. A field
            /// the item lacks does not restrict it.
            /// </summary>
            private static bool Holds(object item, SearchCondition condition)
            {
                PropertyInfo property = item.GetType().GetProperty(condition.PropertyName ?? string.Empty);
                if (property == null)
                {
                    return true;
                }
                object value = property.GetValue(item, null);
                object wanted = As(condition.PropertyValue, property.PropertyType);
                if (condition.Operator == OperatorType.Equal && value is string && !IsIP(value) && !IsIP(wanted))
                {
                    return Data.SearchCheck.StringCheck((string)value, Text(wanted));
                }
                int order = Comparer.Instance.Compare(value, wanted);
                switch (condition.Operator)
                {
                    case OperatorType.NotEqual: return order != 0;
                    case OperatorType.GreaterThan: return order > 0;
                    case OperatorType.GreaterThanOrEqual: return order >= 0;
                    case OperatorType.LessThan: return order < 0;
                    case OperatorType.LessThanOrEqual: return order <= 0;
                    default: return order == 0;
                }
            }

            /// <summary>
            /// The condition's value as the field's type: the page sends enums by name or number,
            /// flags and dates as text.
            /// </summary>
            private static object As(object value, Type type)
            {
                type = Nullable.GetUnderlyingType(type) ?? type;
                if (value == null || type.IsInstanceOfType(value))
                {
                    return value;
                }
                if (type.IsEnum)
                {
                    return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
                }
                return type == typeof(string) ? Text(value) : Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }

            private static object Value(object item, string field)
            {
                PropertyInfo property = item.GetType().GetProperty(field ?? string.Empty);
                return property == null ? null : property.GetValue(item, null);
            }

            private static string Text(object value)
            {
                IEnumerable list = value as IEnumerable;
                return value is string || list == null ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Join(",", list.Cast<object>());
            }

            private static bool IsIP(object value)
            {
                IPAddress ip;
                return value is string && ((string)value).Count(ch => ch == '.') == 3 && IPAddress.TryParse((string)value, out ip);
            }

            /// <summary>
            /// Orders addresses by number, other values by their own order; no value comes first.
            /// </summary>
            private sealed class Comparer : IComparer<object>
            {
                public static readonly Comparer Instance = new Comparer();

                public int Compare(object x, object y)
                {
                    if (IsIP(x) && IsIP(y))
                    {
                        return CommonUtils.IPConvertNum((string)x, false).CompareTo(CommonUtils.IPConvertNum((string)y, false));
                    }
                    return x is string || y is string ? string.Compare(Text(x), Text(y), StringComparison.CurrentCultureIgnoreCase) : System.Collections.Comparer.Default.Compare(x, y);
                }
            }

            public static T EnumAs<T>(object value)
            {
                return (T)Enum.Parse(typeof(T), value.ToString());
            }

            #endregion

            #region Devices

            /// <summary>
            /// The devices of the user group; the admin group has every device.
            /// </summary>
            public static List<string> GroupDeviceIds(string userGroupId)
            {
                return userGroupId == Data.UserGroupAccess.GetAdminGroupId() ? Data.PermDeviceAccess.GetAllDeviceIds() ?? new List<string>()
                    : Data.DevUsrGrpRelationAccess.GetDevIdsByUsrGrpId(userGroupId) ?? new List<string>();
            }

            /// <summary>
            /// The managed devices of the user group.
            /// </summary>
            public static List<Data.PermDevice> GroupDevices(string userGroupId)
            {
                return Data.PermDeviceAccess.GetManagedDevsbyIds(GroupDeviceIds(userGroupId)) ?? new List<Data.PermDevice>();
            }

            public static List<Data.PermDevice> DevicesByIds(List<string> ids)
            {
                List<string> wanted = ids ?? new List<string>();
                return Store<Data.PermDevice>("Dvc_Permanent").AsQueryable().Where(d => wanted.Contains(d._id)).ToList();
            }

            /// <summary>
            /// The group's managed devices whose model can run tasks of the kind.
            /// </summary>
            public static List<Data.PermDevice> SupportingDevices(string userGroupId, Data.TaskKind kind)
            {
                List<Data.PermDevice> devices = GroupDevices(userGroupId);
                Dictionary<string, Data.DeviceIdentify> identities = Data.DeviceIdentifyAccess.GetIdentifyDic(devices.Select(d => d.OID).Where(o => o != null).ToList()) ?? new Dictionary<string, Data.DeviceIdentify>();
                return devices.Where(d => d.OID != null && identities.ContainsKey(d.OID) && Supports(identities[d.OID], kind)).ToList();
            }

            private static bool Supports(Data.DeviceIdentify identity, Data.TaskKind kind)
            {
                return (identity.Tasks != null && identity.Tasks.Contains(kind))
                    || ((kind == Data.TaskKind.ConfigBackup || kind == Data.TaskKind.ConfigRestore) && identity.SupportCfgBackup)
                    || (kind == Data.TaskKind.FirmwareUpgrade && identity.SupportFWUpgrade);
            }

            private static Dictionary<string, string> DeviceGroups(string devId, string userGroupId)
            {
                List<string> ids = Data.DevGroupRelationAccess.GetGroupIdsByDeviceId(devId) ?? new List<string>();
                return (Data.DeviceGroupAccess.GetGroupsByGroupIds(ids, userGroupId) ?? new List<Data.DeviceGroupBase>()).GroupBy(g => g._id).ToDictionary(g => g.Key, g => g.First().Name);
            }

            public static SelectedDevice ToSelected(Data.PermDevice d, string userGroupId)
            {
                return new SelectedDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, ProductName = d.ProductName, IsCustom = d.IsCustom, Identify = d.Identified,
                    RunStatus = EnumAs<DeviceRunStatus>(d.RunStatus), FW = d.Firmware, HW = d.Hardware, Location = d.Location, DeviceGroup = DeviceGroups(d._id, userGroupId),
                    Dependency = d.Dependency, Managed = d.Managed };
            }

            public static ScriptDevice ToScript(Data.PermDevice d, string userGroupId)
            {
                return new ScriptDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, ProductName = d.ProductName, IsCustom = d.IsCustom, Identify = d.Identified,
                    RunStatus = EnumAs<DeviceRunStatus>(d.RunStatus), FW = d.Firmware, HW = d.Hardware, Location = d.Location, DeviceGroup = DeviceGroups(d._id, userGroupId) };
            }

            public static SimpleDevice ToSimple(Data.PermDevice d)
            {
                return new SimpleDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, Dependency = d.Dependency, Identify = d.Identified, Managed = d.Managed, RunStatus = EnumAs<DeviceRunStatus>(d.RunStatus) };
            }

            #endregion

            #region Tasks

            public static Data.Task TaskById(string id)
            {
                return Tasks.AsQueryable().FirstOrDefault(t => t._id == id);
            }

            /// <summary>
            /// The shown (not hidden) tasks of the user group, newest first.
            /// </summary>
            public static List<Data.Task> GroupTasks(string userGroupId)
            {
                return Tasks.AsQueryable().Where(t => t.UsrGrpId == userGroupId && !t.Hidden).ToList().OrderByDescending(t => t.CreateTime).ToList();
            }

            /// <summary>
            /// Stores a new task of the user: active, created now, in the user's group unless the
            /// page named one; the creation goes to the system log.
            /// </summary>
            public static Data.Task SaveTask(Task task, UserContext ctx)
            {
                Data.Task t = Contract.To<Data.Task>(task);
                t._id = Data.Helper.GetMongoId();
                t.CreateTime = DateTime.Now;
                t.State = Data.TaskState.Active;
                t.OutcomeStatus = Data.TaskOutcomeStatus.None;
                t.UsrGrpId = string.IsNullOrEmpty(t.UsrGrpId) && ctx != null ? ctx.CurrentUserGroupId : t.UsrGrpId;
                t.Creator = string.IsNullOrEmpty(t.Creator) && ctx != null ? ctx.UserId : t.Creator;
                Data.MongoDBOP.DBInsert(Tasks, t);
                Data.SystemLogAccess.WriteLog(Data.Constant.LogAction_Create, ctx == null ? null : ctx.UserName, t.TaskName, string.Empty, Data.LogSource.Task);
                return t;
            }

            /// <summary>
            /// One relation per device: the value given for it (a file, the script's arguments, a
            /// setting) is its parameter, the profile or script the task uses its reference.
            /// </summary>
            public static void Relate(Data.Task t, Dictionary<string, string> devices, string reference)
            {
                Data.DevTaskRelationAccess.SaveBatch((devices ?? new Dictionary<string, string>()).Select(d => new Data.DevTaskRelation
                {
                    _id = Data.Helper.GetMongoId(), TaskID = t._id, DeviceID = d.Key.Length == 0 ? null : d.Key, Para = d.Value, Reference = reference
                }).ToList());
            }

            /// <summary>
            /// An immediate task runs now; a scheduled one waits for its time, and the files it
            /// will use are locked until then.
            /// </summary>
            public static void Run(Data.Task t)
            {
                List<Data.DevTaskRelation> relations = Data.DevTaskRelationAccess.GetTaskRelationList(t._id) ?? new List<Data.DevTaskRelation>();
                if (t.TaskEffect != Data.EffectPeriod.Immediate)
                {
                    foreach (Data.FileManage file in relations.Select(r => FileById(r.Para)).Where(f => f != null))
                    {
                        file.TaskIds = (file.TaskIds ?? new List<string>()).Union(new[] { t._id }).ToList();
                        file.Locked = true;
                        Data.FileManageAccess.Update(file);
                    }
                    return;
                }
                DateTime now = DateTime.Now;
                long tick = CommonUtils.GetDateTimeTotalSecond(now);
                Data.TaskOutcomeAccess.SaveOutcome(new Data.TaskOutcome { TaskId = t._id, Kind = t.Kind, ScheduleTick = tick, Status = Data.TaskOutcomeStatus.Failed,
                    DevCount = relations.Count, FailCount = relations.Count, Last = true });
                foreach (Data.DevTaskRelation relation in relations)
                {
                    Data.TaskOtcDetailAccess.SaveOutcome(new Data.TaskOtcDetail { TaskId = t._id, ScheduleTick = tick, DevId = relation.DeviceID, ExecTime = now,
                        Content = NoAnswerContent, Exception = NoAnswerException });
                    RecordHistory(t, relation, now);
                }
                t.State = Data.TaskState.Finish;
                t.OutcomeStatus = Data.TaskOutcomeStatus.Failed;
                Data.MongoDBOP.DBSave(Tasks, t);
            }

            /// <summary>
            /// Backups, restores and upgrades also go to the device's history, failed.
            /// </summary>
            private static void RecordHistory(Data.Task t, Data.DevTaskRelation relation, DateTime now)
            {
                Data.PermDevice d = Data.PermDeviceAccess.GetDeviceById(relation.DeviceID);
                if (d == null)
                {
                    return;
                }
                if (t.Kind == Data.TaskKind.ConfigBackup || t.Kind == Data.TaskKind.ConfigRestore)
                {
                    Data.DevBackupHistoryAccess.Save(new Data.DevBackupHistory { DevId = d._id, ExecTime = now, DevName = d.DeviceName, DevIP = d.IP, DevMAC = d.MAC,
                        DevModel = d.ProductName, Backup = t.Kind == Data.TaskKind.ConfigBackup, Success = false });
                }
                else if (t.Kind == Data.TaskKind.FirmwareUpgrade)
                {
                    Data.FileManage file = FileById(relation.Para);
                    Data.FirmwareUpgradeHistoryAccess.Save(new Data.FirmwareUpgradeHistory { DevId = d._id, TaskId = t._id, ExecTime = now, DevName = d.DeviceName, DevIP = d.IP,
                        DevMAC = d.MAC, DevModel = d.ProductName, PreFirmware = d.Firmware, UpdateFirmware = file == null ? relation.Para : file.FileName, Success = Data.TempStatus.Failed });
                }
            }

            /// <summary>
            /// The rows of the task list; each carries the ids of its devices.
            /// </summary>
            public static List<TaskView> Views(List<Data.Task> tasks)
            {
                Dictionary<string, List<string>> devices = Data.DevTaskRelationAccess.GetDevIdsByTaskId(tasks.Select(t => t._id).ToList()) ?? new Dictionary<string, List<string>>();
                Dictionary<string, string> names = AccountNames();
                return tasks.Select(t => (TaskView)new RecurrentTaskView
                {
                    _id = t._id, TaskName = t.TaskName, Description = t.Description, State = EnumAs<TaskState>(t.State), Kind = EnumAs<TaskKind>(t.Kind),
                    TaskEffect = EnumAs<EffectPeriod>(t.TaskEffect), Repeat = t.ExecDate, CreateTime = t.CreateTime, Creator = NameOf(names, t.Creator),
                    DeviceCount = devices.ContainsKey(t._id) ? devices[t._id].Count : 0, devIds = devices.ContainsKey(t._id) ? devices[t._id] : new List<string>(),
                    NextExecTime = NextRun(t), LastExecResult = EnumAs<TaskOutcomeStatus>(t.OutcomeStatus)
                }).ToList();
            }

            /// <summary>
            /// When an active scheduled task next runs: at ExecTime on the first day from today, within its start and
            /// end dates, that ExecDate takes; null when none is left. ExecDate is the site's DateSetting: ExecDateList
            /// (a one-time task's date or the chosen days), Interval (days or weeks), WeekDayList (1 Monday to
            /// 7 Sunday), MonthList and DayList ("Last" the month's last day).
            /// </summary>
            private static DateTime? NextRun(Data.Task t)
            {
                TimeSpan time;
                XmlDocument date = XmlUtils.StringToXmlDocument(t.ExecDate);
                if (t.State != Data.TaskState.Active || t.TaskEffect == Data.EffectPeriod.Immediate || date == null || !TimeSpan.TryParse(t.ExecTime, out time))
                {
                    return null;
                }
                Func<string, string[]> list = name => (date.DocumentElement[name] == null ? string.Empty : date.DocumentElement[name].InnerText)
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int interval;
                interval = int.TryParse(list("Interval").FirstOrDefault(), out interval) && interval > 0 ? interval : 1;
                DateTime start = (t.StartTime ?? DateTime.Today).Date;
                for (DateTime day = start > DateTime.Today ? start : DateTime.Today; day <= (t.EndTime ?? DateTime.Today.AddYears(5)).Date; day = day.AddDays(1))
                {
                    bool runs = t.TaskEffect == Data.EffectPeriod.Daily ? (day - start).Days % interval == 0
                        : t.TaskEffect == Data.EffectPeriod.Weekly ? list("WeekDayList").Contains(((int)day.DayOfWeek + 6) % 7 + 1 + string.Empty) && (day - start).Days / 7 % interval == 0
                        : t.TaskEffect == Data.EffectPeriod.Monthly ? list("MonthList").Contains(day.Month + string.Empty)
                            && (list("DayList").Contains(day.Day + string.Empty) || day.AddDays(1).Day == 1 && list("DayList").Contains("Last"))
                        : list("ExecDateList").Any(d => { DateTime on; return DateTime.TryParse(d, CultureInfo.InvariantCulture, DateTimeStyles.None, out on) && on.Date == day; });
                    if (runs && day + time > DateTime.Now)
                    {
                        return day + time;
                    }
                }
                return null;
            }

            public static Dictionary<string, string> AccountNames()
            {
                return Store<Data.UserAccount>("Usr_Account").AsQueryable().ToList().Where(a => a._id != null).GroupBy(a => a._id).ToDictionary(g => g.Key, g => g.First().AccountName);
            }

            public static string NameOf(Dictionary<string, string> names, string accountId)
            {
                return accountId != null && names.ContainsKey(accountId) ? names[accountId] : accountId;
            }

            /// <summary>
            /// The relations of the task with their devices (null where the device is gone).
            /// </summary>
            public static List<KeyValuePair<Data.DevTaskRelation, Data.PermDevice>> RelationsWithDevices(string taskId)
            {
                return (Data.DevTaskRelationAccess.GetTaskRelationList(taskId) ?? new List<Data.DevTaskRelation>())
                    .Select(r => new KeyValuePair<Data.DevTaskRelation, Data.PermDevice>(r, Data.PermDeviceAccess.GetDeviceById(r.DeviceID))).ToList();
            }

            /// <summary>
            /// The site shows a run's time as seconds from DateTime.MinValue; the store keeps
            /// seconds from 1970 (UTC).
            /// </summary>
            public static double ToExtTime(long tick)
            {
                return Math.Round((TickTime(tick) - DateTime.MinValue).TotalSeconds);
            }

            public static long FromExtTime(long time)
            {
                return CommonUtils.GetDateTimeTotalSecond(DateTime.SpecifyKind(DateTime.MinValue.AddSeconds(time), DateTimeKind.Local));
            }

            public static DateTime TickTime(long tick)
            {
                return DateTimeOffset.FromUnixTimeSeconds(tick).LocalDateTime;
            }

            #endregion

            #region Files and profiles

            public static Data.FileManage FileById(string fileId)
            {
                return string.IsNullOrEmpty(fileId) ? null : Files.AsQueryable().FirstOrDefault(f => f.FileId == fileId);
            }

            public static byte[] FileBytes(string fileId)
            {
                try
                {
                    return Data.Helper.GetFileByName(fileId);
                }
                catch (Exception)
                {
                    return null;
                }
            }

            /// <summary>
            /// The files of the user group and those uploaded outside any group.
            /// </summary>
            public static List<FileManageView> FileViews(string userGroupId)
            {
                return Files.AsQueryable().ToList().Where(f => string.IsNullOrEmpty(f.UsrGrpId) || f.UsrGrpId == userGroupId).OrderByDescending(f => f.CreateTime)
                    .Select(f => new FileManageView { _id = f._id, CreateTime = f.CreateTime, Kind = EnumAs<FileKind>(f.Kind), FileId = f.FileId, FileName = f.FileName, Length = f.Length,
                        MD5 = f.MD5, UsrGrpId = f.UsrGrpId, Creator = f.Creator, DevIds = f.DevIds, Locked = f.Locked, UserUpload = f.UserUpload, Note = f.Note }).ToList();
            }

            public static string Md5(byte[] data)
            {
                using (MD5 md5 = MD5.Create())
                {
                    return string.Concat(md5.ComputeHash(data).Select(b => b.ToString("x2", CultureInfo.InvariantCulture)));
                }
            }

            /// <summary>
            /// A saved profile, or one kept only for a task (BakProfile), as a profile.
            /// </summary>
            public static Data.Profile AnyProfile(string id)
            {
                Data.Profile profile = (Data.ProfileAccess.GetProfilesByIds(new List<string> { id }) ?? new List<Data.Profile>()).FirstOrDefault();
                Data.BakProfile bak = profile != null ? null : Store<Data.BakProfile>("Tsk_BakProfile").AsQueryable().FirstOrDefault(b => b._id == id);
                return profile ?? (bak == null ? null : new Data.Profile { _id = bak._id, TmpId = bak.TmpId, Content = bak.Content, OIDS = bak.OIDS });
            }

            /// <summary>
            /// The profile modules the system knows (template "ProfileModuleManaged"); null when
            /// the store holds none.
            /// </summary>
            public static XmlDocument ModulesXml()
            {
                string xml = Data.TemplateAccess.GetTemplateContentByLabel(Data.TemplateCategory.Other, "ProfileModuleManaged");
                return string.IsNullOrEmpty(xml) ? null : XmlUtils.StringToXmlDocument(xml);
            }

            public static XmlNode ModuleNode(string label)
            {
                XmlDocument modules = ModulesXml();
                return modules == null || string.IsNullOrEmpty(label) ? null
                    : modules.SelectNodes("/Profiles/Profile").OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("ProfileNameValue") == label);
            }

            public static List<Data.Template> Templates(string oid)
            {
                return Data.TemplateAccess.GetTemplatesByIds(Data.ModuleTemplateRelationAccess.GetTemplateIdsByOid(oid) ?? new List<string>()) ?? new List<Data.Template>();
            }

            public static Data.Template Template(string oid, TemplateCategory category, string label)
            {
                Data.TemplateCategory wanted = EnumAs<Data.TemplateCategory>(category);
                return Templates(oid).FirstOrDefault(t => t.Category == wanted && string.Equals(t.Label, label, StringComparison.OrdinalIgnoreCase));
            }

            #endregion
        }
    }
}
