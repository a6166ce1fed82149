// Part of the CoreServer stand-in (see Program.cs): the users operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public bool ActiveUserAccount(string aid)
        {
            return UsersShared.Change(aid, a => a.Activate = true, null, Data.Constant.LogAction_Activate) == 0;
        }

        public void AddNewSubscriptionRule(SubscribedRule rule, List<string> checkedLabelList)
        {
            string id = Data.SubscriptionRulesAccess.Save(Contract.To<Data.SubscribedRule>(rule));
            Data.SubscriptionLabelsAccess.DeleteRelationByRuleIds(new List<string> { id }, WriteConcern.Acknowledged);
            foreach (string label in (checkedLabelList ?? new List<string>()).Where(l => !string.IsNullOrEmpty(l)).Distinct())
            {
                Data.SubscriptionLabelsAccess.SaveRelation(new Data.SubscribeLabels { LabelId = label, RuleId = id });
            }
        }

        public void ChangeSubscriptionRuleStatus(string ruleId, bool flag)
        {
            Data.MongoDBOP.DBUpdate(UsersShared.Store<Data.SubscribedRule>("Email_AlertSetting"), Query.EQ("_id", ruleId ?? string.Empty), Update.Set("IsEnabled", flag));
        }

        /// <summary>
        /// The tens give the code's kind (1 activate, 2 verify the address, 3 reset the password): x0 done
        /// (30: the reset form may be shown), 33 an OpenID account to bind, 12/23 already done, 11/21/31 the
        /// account is gone, 22 it is disabled, 24 it has no address; -1 no such code, -2 older than a day, 44
        /// a kind this core does not make. Activation and verification use the code up.
        /// </summary>
        public int CheckEmailCode(string emailCodeId)
        {
            Data.EmailCode code = UsersShared.EmailCode(emailCodeId);
            if (code == null)
            {
                return -1;
            }
            if (code.CreateTime < DateTime.Now.AddDays(-1))
            {
                return -2;
            }
            Data.UserAccount account = UsersShared.Account(code.AccountId);
            int kind = code.CodeKind * 10;
            if (code.CodeKind < 1 || code.CodeKind > 3)
            {
                return 44;
            }
            if (account == null)
            {
                return kind + 1;
            }
            if (code.CodeKind == 3)
            {
                return 30;
            }
            if (code.CodeKind == 1 && account.Source == Data.AccountType.OpenID && !account.Activate)
            {
                return 33;
            }
            if (code.CodeKind == 2 && account.Disabled)
            {
                return 22;
            }
            if (code.CodeKind == 2 && string.IsNullOrEmpty(account.EmailAddr))
            {
                return 24;
            }
            bool done = code.CodeKind == 1 ? account.Activate : account.EmailAuthentication;
            if (!done)
            {
                UsersShared.Change(account._id, a => { a.Activate |= code.CodeKind == 1; a.EmailAuthentication |= code.CodeKind == 2; }, null, code.CodeKind == 1 ? Data.Constant.LogAction_Activate : Data.Constant.LogAction_Edit);
                UsersShared.Remove<Data.EmailCode>("Snr_EmailCode", c => c._id == code._id);
            }
            return done ? kind + (code.CodeKind == 1 ? 2 : 3) : kind;
        }

        public void CreateUserGroup(UserGroup ug, List<string> devList, List<AccountRight> arList, UserContext ctx)
        {
            Data.UserGroup group = Contract.To<Data.UserGroup>(ug);
            group._id = null;
            Data.UserGroupAccess.Save(group);
            UsersShared.SetGroupDevices(group._id, devList);
            UsersShared.SetGroupRights(group._id, arList);
            UsersShared.Log(ctx, Data.Constant.LogAction_Create, group.Name, Data.LogSource.Workspace);
        }

        public void DeleteSubscriptionRuleById(string selectedPolls)
        {
            List<string> ids = (selectedPolls ?? string.Empty).Split(new[] { ',', '[', ']', '"', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            UsersShared.Remove<Data.SubscribedRule>("Email_AlertSetting", r => ids.Contains(r._id));
            Data.SubscriptionLabelsAccess.DeleteRelationByRuleIds(ids, WriteConcern.Acknowledged);
        }

        public void DeleteUserGroup(string gid, UserContext ctx)
        {
            Data.UserGroup group = UsersShared.Groups().FirstOrDefault(g => g._id == gid);
            if (group != null)
            {
                UsersShared.Remove<Data.UserGroup>("Usr_UserGroup", g => g._id == gid);
                UsersShared.Remove<Data.AccountRight>("Usr_AccountRight", r => r.UserGroupId == gid);
                UsersShared.Remove<Data.DevUsrGrpRelation>("Usr_R_Device_UserGroup", r => r.UsrGrpId == gid);
                Data.SubscriptionRulesAccess.DeleteSubscriptionRulesByWorkspaceId(gid, WriteConcern.Acknowledged);
                UsersShared.Log(ctx, Data.Constant.LogAction_Delete, group.Name, Data.LogSource.Workspace);
            }
        }

        public bool DoesAccountPassRight(string fieldValue, string accountId)
        {
            Data.UserAccount account = UsersShared.Account(accountId);
            return account != null && account.Pwd == fieldValue;
        }

        public bool DoesExistAccountName(string fieldValue)
        {
            return UsersShared.AccountByName(fieldValue) != null;
        }

        public bool DoesExistEmail(string fieldValue)
        {
            return DoesExistOtherEmail(fieldValue, null);
        }

        public bool DoesExistOtherEmail(string fieldValue, string accountId)
        {
            return !string.IsNullOrEmpty(fieldValue) && UsersShared.Accounts().Any(a => a._id != accountId && string.Equals(a.EmailAddr, fieldValue, StringComparison.OrdinalIgnoreCase));
        }

        public bool DoesExistUsrGroupName(string name, string exceptGroupId)
        {
            return UsersShared.Groups().Any(g => g._id != exceptGroupId && g.Name == name);
        }

        public List<AccountRightView> GetAccountRightOfGroup(string groupId)
        {
            Dictionary<string, Data.UserAccount> accounts = UsersShared.Accounts().ToDictionary(a => a._id);
            return UsersShared.Rights().Where(r => r.UserGroupId == groupId && accounts.ContainsKey(r.UserAccountId ?? string.Empty))
                .Select(r => new AccountRightView { UserAccountId = r.UserAccountId, AccountName = accounts[r.UserAccountId].AccountName, DevOpePriv = r.DevOperPermit, ModuleOpePriv = r.ModuleOperPermit })
                .ToList();
        }

        /// <summary>
        /// The accounts with a right in the group (every account in the admin group), with the counts of
        /// all of them by status.
        /// </summary>
        public List<UserAccountView> GetAccountViewInGroup(out int pageCount, out StatisticalInfo stat, string userGroupId, int pageIndex, int pageSize, SearchHelper userSearch)
        {
            List<Data.UserGroup> groups = UsersShared.Groups();
            List<Data.AccountRight> rights = UsersShared.Rights();
            bool admin = groups.Any(g => g._id == userGroupId && g.Name == "admin");
            List<UserAccountView> views = UsersShared.Accounts().Where(a => admin || rights.Any(r => r.UserAccountId == a._id && r.UserGroupId == userGroupId))
                .Select(a => UsersShared.View(a, groups, rights)).ToList();
            stat = new StatisticalInfo
            {
                Total = views.Count,
                OnlineCount = views.Count(v => v.Status == UserAccountStatus.Online),
                OfflineCount = views.Count(v => v.Status == UserAccountStatus.Offline),
                UnknownCount = views.Count(v => v.Status == UserAccountStatus.InActive),
                DisableCount = views.Count(v => v.Status == UserAccountStatus.Disabled)
            };
            return UsersShared.Page(views, userSearch, pageIndex, pageSize, out pageCount);
        }

        /// <summary>
        /// No OpenID provider is served (no OpenID library can be had), so none is offered.
        /// </summary>
        public List<OpenIDView> GetAllOpenIDProvider()
        {
            return new List<OpenIDView>();
        }

        /// <summary>
        /// In the order the users page saved last (UserHandler's saveWorkspaceSort); others after them.
        /// </summary>
        public List<UserGroupView> GetAllUserGroups()
        {
            List<Data.AccountRight> rights = UsersShared.Rights();
            List<string> order = UsersShared.Store<Data.RegionPosition>("Dsh_RegionPosition").AsQueryable().Where(p => p.Kind == Data.RegionKind.UserGroup).ToList()
                .OrderByDescending(p => p._id).Select(p => p.Regions).FirstOrDefault() ?? new List<string>();
            return UsersShared.Groups().OrderBy(g => order.Contains(g._id) ? order.IndexOf(g._id) : int.MaxValue).Select(g => UsersShared.GroupView(g, rights)).ToList();
        }

        public EmailServerSettings GetEmailServer()
        {
            return Contract.To<EmailServerSettings>(Data.EmailServerSettingsAccess.GetEmailSeverSetting());
        }

        /// <summary>
        /// The captcha text (base64 of UTF-8) for a captcha id: the same id gives the same text while this
        /// core runs, and the text cannot be told from the id without the core's random key.
        /// </summary>
        public string GetNewSeed(string timeStramp)
        {
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            byte[] hash;
            using (var hmac = new HMACSHA256(UsersShared.SeedKey))
            {
                hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(timeStramp ?? string.Empty));
            }
            string text = new string(hash.Take(4).Select(b => letters[b % letters.Length]).ToArray());
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The provider the OpenID account was bound to, from the stored binding.
        /// </summary>
        public OpenIDProvider GetOpenIDByAccountId(string currAcctId)
        {
            Data.User.OpenIDRelation relation = Data.MongoDBOP.DBToList(UsersShared.Store<Data.User.OpenIDRelation>("Ust_OpenIDRelation").AsQueryable().Where(r => r.AccountId == currAcctId)).FirstOrDefault();
            return relation == null ? null : Contract.To<OpenIDProvider>(Data.OpenIDProviderAccess.GetAllOpenIDProvider().FirstOrDefault(p => p._id == relation.OpenIDProviderId));
        }

        public AccountRight GetRight(string aid, string groupId)
        {
            return Contract.To<AccountRight>(UsersShared.Rights().FirstOrDefault(r => r.UserAccountId == aid && r.UserGroupId == groupId));
        }

        /// <summary>
        /// The accounts of the group; with flag, only those with an e-mail address (to notify). An account
        /// is single when the group is its only one.
        /// </summary>
        public List<SimpleAccount> GetSimpleAccountByUsrGrpId(string gid, bool flag)
        {
            List<Data.AccountRight> rights = UsersShared.Rights();
            return UsersShared.Accounts().Where(a => rights.Any(r => r.UserAccountId == a._id && r.UserGroupId == gid) && (!flag || !string.IsNullOrEmpty(a.EmailAddr)))
                .Select(a => new SimpleAccount { _id = a._id, AccountName = a.AccountName, Email = a.EmailAddr, SingleInAllGroup = rights.Count(r => r.UserAccountId == a._id) == 1 })
                .ToList();
        }

        public SubscriptionRuleView GetSubscriptionRuleViewById(string ruleId)
        {
            Data.SubscribedRule rule = Data.MongoDBOP.DBToList(UsersShared.Store<Data.SubscribedRule>("Email_AlertSetting").AsQueryable().Where(r => r._id == ruleId)).FirstOrDefault();
            return rule == null ? null : UsersShared.RuleView(rule);
        }

        public List<SubscriptionRuleView> GetSubscriptionViewByAccountId(out int count, int pageSize, int pageIndex, string accountId, string workspaceId)
        {
            List<SubscriptionRuleView> views = (Data.SubscriptionRulesAccess.GetSubscriptionByAccountId(accountId, workspaceId) ?? new List<Data.SubscribedRule>()).Select(UsersShared.RuleView).ToList();
            return UsersShared.Page(views, null, pageIndex, pageSize, out count);
        }

        /// <summary>
        /// Every kind but None and the sensor tests, which the sensor pages start themselves.
        /// </summary>
        public List<TaskKind> GetTaskKindOfUserCanCreate()
        {
            return Enum.GetValues(typeof(TaskKind)).Cast<TaskKind>()
                .Where(k => k != TaskKind.None && k != TaskKind.CustomSNMPSensorTest && k != TaskKind.CustomHTTPSensorTest).ToList();
        }

        /// <summary>
        /// The account without its password.
        /// </summary>
        public UserAccount GetUserAccount(string aid)
        {
            UserAccount account = Contract.To<UserAccount>(UsersShared.Account(aid));
            if (account != null)
            {
                account.Pwd = null;
            }
            return account;
        }

        public UserAccountView GetUserAccountView(string id)
        {
            Data.UserAccount account = UsersShared.Account(id);
            return account == null ? null : UsersShared.View(account, UsersShared.Groups(), UsersShared.Rights());
        }

        public UserGroupView GetUserGroup(string userGroupId)
        {
            Data.UserGroup group = UsersShared.Groups().FirstOrDefault(g => g._id == userGroupId);
            return group == null ? null : UsersShared.GroupView(group, UsersShared.Rights());
        }

        public List<int> GetUserGroupCountInAccounts(List<string> recallList)
        {
            List<Data.AccountRight> rights = UsersShared.Rights();
            return (recallList ?? new List<string>()).Select(a => rights.Count(r => r.UserAccountId == a)).ToList();
        }

        /// <summary>
        /// The account's groups: admin first, then the default one, then the others.
        /// </summary>
        public List<UserGroup> GetUserGroupsByAccountId(string aid)
        {
            List<string> ids = UsersShared.Rights().Where(r => r.UserAccountId == aid).Select(r => r.UserGroupId).ToList();
            Data.UserConfig config = UsersShared.Config(aid);
            string preferred = config == null ? null : config.DefaultUserGroup;
            return Contract.ToList<UserGroup>(UsersShared.Groups().Where(g => ids.Contains(g._id))
                .OrderBy(g => g.Name == "admin" ? 0 : g._id == preferred ? 1 : 2));
        }

        public List<UserGroup> GetUsrGroupOfDevice(string id)
        {
            List<string> ids = Data.DevUsrGrpRelationAccess.GetUsrGrpIdsByDevId(id) ?? new List<string>();
            return Contract.ToList<UserGroup>(UsersShared.Groups().Where(g => ids.Contains(g._id)));
        }

        /// <summary>
        /// 0 saved (to be verified again), 1 the address is the one it had, -1 no such account.
        /// </summary>
        public int ResetEmail(string accountId, string email, UserContext ctx)
        {
            Data.UserAccount account = UsersShared.Account(accountId);
            if (account != null && string.Equals(account.EmailAddr, email, StringComparison.OrdinalIgnoreCase))
            {
                return 1;
            }
            return UsersShared.Change(accountId, a => { a.EmailAddr = email; a.EmailAuthentication = false; }, ctx, Data.Constant.LogAction_Edit);
        }

        /// <summary>
        /// 0 changed, 1 the old password is wrong, -1 no such account.
        /// </summary>
        public int ResetPassword(string aid, string oldPwdText, string pwdText, UserContext ctx)
        {
            Data.UserAccount account = UsersShared.Account(aid);
            if (account != null && account.Pwd != oldPwdText)
            {
                return 1;
            }
            return UsersShared.Change(aid, a => a.Pwd = pwdText, ctx, Data.Constant.LogAction_Edit);
        }

        /// <summary>
        /// Gives the account a new random password and returns it (null when there is no such account).
        /// </summary>
        public string ResetPasswordAuto(string aid, UserContext ctx)
        {
            const string letters = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            byte[] bytes = new byte[8];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            string pwd = new string(bytes.Select(b => letters[b % letters.Length]).ToArray());
            return UsersShared.Change(aid, a => a.Pwd = pwd, ctx, Data.Constant.LogAction_Edit) == 0 ? pwd : null;
        }

        /// <summary>
        /// 0 when a password-reset code (kind 3) of less than a day sets the new password (the code is
        /// used up); -1 otherwise.
        /// </summary>
        public int ResetUserAccountPassword(string emailCode, string newPass)
        {
            Data.EmailCode code = UsersShared.EmailCode(emailCode);
            if (code == null || code.CodeKind != 3 || code.CreateTime < DateTime.Now.AddDays(-1) || string.IsNullOrEmpty(newPass)
                || UsersShared.Change(code.AccountId, a => a.Pwd = newPass, null, Data.Constant.LogAction_Edit) != 0)
            {
                return -1;
            }
            UsersShared.Remove<Data.EmailCode>("Snr_EmailCode", c => c._id == code._id);
            return 0;
        }

        public void SetDefaultUserGroup(string userId, string id)
        {
            Data.UserConfig config = UsersShared.Config(userId);
            if (config == null)
            {
                Data.MongoDBOP.DBSave(UsersShared.Store<Data.UserConfig>("Usr_Config"), new Data.UserConfig { _id = Data.Helper.GetMongoId(), UserId = userId, DefaultUserGroup = id });
            }
            else
            {
                Data.MongoDBOP.DBUpdate(UsersShared.Store<Data.UserConfig>("Usr_Config"), Query.EQ("_id", config._id), Update.Set("DefaultUserGroup", id ?? string.Empty));
            }
        }

        /// <summary>
        /// Enables or disables the account and gives it these rights in place of its former ones: 0, or -1
        /// when there is no such account.
        /// </summary>
        public int UpdateAccountInfo(string aid, bool isDis, List<AccountRight> rights, UserContext ctx)
        {
            int result = UsersShared.Change(aid, a => a.Disabled = isDis, ctx, isDis ? Data.Constant.LogAction_Disable : Data.Constant.LogAction_Edit);
            if (result == 0)
            {
                UsersShared.Remove<Data.AccountRight>("Usr_AccountRight", r => r.UserAccountId == aid);
                foreach (AccountRight right in rights ?? new List<AccountRight>())
                {
                    Data.AccountRight stored = Contract.To<Data.AccountRight>(right);
                    stored._id = null;
                    stored.UserAccountId = aid;
                    Data.AccountRightAccess.Save(stored);
                }
            }
            return result;
        }

        /// <summary>
        /// 0 saved; -1 when there is no such account or another account has the name.
        /// </summary>
        public int UpdatePersonalInfo(string aid, string name, string local, string phone, string desc, UserContext ctx)
        {
            Data.UserAccount other = UsersShared.AccountByName(name);
            if (string.IsNullOrEmpty(name) || other != null && other._id != aid)
            {
                return -1;
            }
            return UsersShared.Change(aid, a => { a.AccountName = name; a.Location = local; a.Telephone = phone; a.Description = desc; }, ctx, Data.Constant.LogAction_Edit);
        }

        /// <summary>
        /// Renames the group; device and right lists, when given, replace the group's.
        /// </summary>
        public void UpdateUserGroup(UserGroup group, List<string> devIds, List<AccountRight> rights, UserContext ctx)
        {
            Data.UserGroup stored = group == null ? null : UsersShared.Groups().FirstOrDefault(g => g._id == group._id);
            if (stored != null)
            {
                stored.Name = group.Name;
                stored.Description = group.Description;
                Data.UserGroupAccess.Save(stored);
                if (devIds != null)
                {
                    UsersShared.Remove<Data.DevUsrGrpRelation>("Usr_R_Device_UserGroup", r => r.UsrGrpId == stored._id);
                    UsersShared.SetGroupDevices(stored._id, devIds);
                }
                if (rights != null)
                {
                    UsersShared.Remove<Data.AccountRight>("Usr_AccountRight", r => r.UserGroupId == stored._id);
                    UsersShared.SetGroupRights(stored._id, rights);
                }
                UsersShared.Log(ctx, Data.Constant.LogAction_Edit, stored.Name, Data.LogSource.Workspace);
            }
        }

        public int UpdateUserPhoto(string aid, List<int> imgData, UserContext ctx)
        {
            return UsersShared.Change(aid, a => a.Pic = imgData ?? new List<int>(), ctx, Data.Constant.LogAction_Edit);
        }
    }

    /// <summary>
    /// The stored users, groups and rights, shared by the users operations and BaseService.
    /// </summary>
    internal static class UsersShared
    {
        /// <summary>
        /// This core's random key for captcha texts.
        /// </summary>
        public static readonly byte[] SeedKey = Guid.NewGuid().ToByteArray();

        public static MongoCollection<T> Store<T>(string table)
        {
            return Data.DataBaseConfig.DataBase.GetCollection<T>(table);
        }

        public static List<Data.UserAccount> Accounts()
        {
            return Data.MongoDBOP.DBToList(Store<Data.UserAccount>("Usr_Account").AsQueryable());
        }

        public static Data.UserAccount Account(string id)
        {
            return Data.MongoDBOP.DBToList(Store<Data.UserAccount>("Usr_Account").AsQueryable().Where(a => a._id == id)).FirstOrDefault();
        }

        public static Data.UserAccount AccountByName(string name)
        {
            return Data.MongoDBOP.DBToList(Store<Data.UserAccount>("Usr_Account").AsQueryable().Where(a => a.AccountName == name)).FirstOrDefault();
        }

        public static List<Data.UserGroup> Groups()
        {
            return Data.MongoDBOP.DBToList(Store<Data.UserGroup>("Usr_UserGroup").AsQueryable());
        }

        public static List<Data.AccountRight> Rights()
        {
            return Data.MongoDBOP.DBToList(Store<Data.AccountRight>("Usr_AccountRight").AsQueryable());
        }

        public static Data.UserConfig Config(string userId)
        {
            return Data.MongoDBOP.DBToList(Store<Data.UserConfig>("Usr_Config").AsQueryable().Where(c => c.UserId == userId)).FirstOrDefault();
        }

        public static Data.EmailCode EmailCode(string id)
        {
            return Data.MongoDBOP.DBToList(Store<Data.EmailCode>("Snr_EmailCode").AsQueryable().Where(c => c._id == id)).FirstOrDefault();
        }

        public static void Remove<T>(string table, System.Linq.Expressions.Expression<Func<T, bool>> which)
        {
            Data.MongoDBOP.DBRemove(Store<T>(table), Query<T>.Where(which));
        }

        /// <summary>
        /// Applies the change to the stored account and logs the action (when given): 0, or -1 when there
        /// is no such account.
        /// </summary>
        public static int Change(string aid, Action<Data.UserAccount> change, UserContext ctx, string action)
        {
            Data.UserAccount account = Account(aid);
            if (account == null)
            {
                return -1;
            }
            change(account);
            Data.UserAccountAccess.Save(account);
            if (action != null)
            {
                Log(ctx, action, account.AccountName, Data.LogSource.User);
            }
            return 0;
        }

        public static void Log(UserContext ctx, string action, string objectName, Data.LogSource source)
        {
            Data.SystemLogAccess.WriteLog(action, ctx == null ? null : ctx.UserName, objectName, ctx == null ? null : ctx.UserId, source);
        }

        public static void SetGroupDevices(string groupId, List<string> devIds)
        {
            foreach (string dev in (devIds ?? new List<string>()).Where(d => !string.IsNullOrEmpty(d)).Distinct())
            {
                Data.DevUsrGrpRelationAccess.Save(new Data.DevUsrGrpRelation { DevId = dev, UsrGrpId = groupId });
            }
        }

        public static void SetGroupRights(string groupId, List<AccountRight> rights)
        {
            foreach (AccountRight right in (rights ?? new List<AccountRight>()).Where(r => r != null && !string.IsNullOrEmpty(r.UserAccountId)))
            {
                Data.AccountRight stored = Contract.To<Data.AccountRight>(right);
                stored._id = null;
                stored.UserGroupId = groupId;
                Data.AccountRightAccess.Save(stored);
            }
        }

        public static UserGroupView GroupView(Data.UserGroup group, List<Data.AccountRight> rights)
        {
            return new UserGroupView { _id = group._id, Name = group.Name, Description = group.Description, AccountCount = rights.Count(r => r.UserGroupId == group._id) };
        }

        /// <summary>
        /// The account with its status, its last access and its rights in each of its groups.
        /// </summary>
        public static UserAccountView View(Data.UserAccount account, List<Data.UserGroup> groups, List<Data.AccountRight> rights)
        {
            Data.UserAccessHistory last = Data.MongoDBOP.DBToList(Store<Data.UserAccessHistory>("Usr_AccessHistory").AsQueryable().Where(h => h.UserAccountId == account._id))
                .OrderByDescending(h => h.AccessTime).FirstOrDefault();
            return new UserAccountView
            {
                _id = account._id,
                AccountName = account.AccountName,
                Description = account.Description,
                LoginTime = last == null ? (DateTime?)null : last.AccessTime,
                LoginIP = last == null ? null : last.AccessIP,
                OS = last == null ? null : last.OS,
                Browser = last == null ? null : last.Browser,
                Status = account.Disabled ? UserAccountStatus.Disabled : !account.Activate ? UserAccountStatus.InActive : account.Online ? UserAccountStatus.Online : UserAccountStatus.Offline,
                UserGroups = rights.Where(r => r.UserAccountId == account._id).Join(groups, r => r.UserGroupId, g => g._id,
                    (r, g) => new SimpleAccountRight { UsrGrpName = g.Name, DevOpePriv = r.DevOperPermit, ModuleOpePriv = r.ModuleOperPermit }).ToList()
            };
        }

        public static SubscriptionRuleView RuleView(Data.SubscribedRule rule)
        {
            List<string> labels = Data.SubscriptionLabelsAccess.GetLablesByRuleId(rule._id) ?? new List<string>();
            return new SubscriptionRuleView
            {
                _id = rule._id,
                Description = rule.Description,
                IsEnabled = rule.IsEnabled,
                DeviceGroup = Data.MongoDBOP.DBToList(Store<Data.DeviceGroupBase>("Dvc_DeviceGroup").AsQueryable().Where(g => labels.Contains(g._id))).ToDictionary(g => g._id, g => g.Name),
                EventLevelList = (rule.EventLevel ?? new List<Data.EventLevelType>()).Select(l => (EventLevelType)Enum.Parse(typeof(EventLevelType), l.ToString())).ToList(),
                SenterTypeList = (rule.SensorTypeRules ?? new List<Data.SensorType>()).Select(s => (SensorType)Enum.Parse(typeof(SensorType), s.ToString())).ToList()
            };
        }

        /// <summary>
        /// One page (from 1; every item for a size of 0 or less) of the items that hold the exact conditions
        /// and hold the blur value in one of the blur fields, sorted by the sort field.
        /// </summary>
        public static List<T> Page<T>(List<T> items, SearchHelper search, int pageIndex, int pageSize, out int pageCount)
        {
            IEnumerable<T> found = items.Where(x => Matches(x, search));
            PropertyInfo sort = search == null || string.IsNullOrEmpty(search.SortFiled) ? null : typeof(T).GetProperty(search.SortFiled);
            if (sort != null)
            {
                Func<T, object> key = x => sort.GetValue(x, null) is IComparable ? sort.GetValue(x, null) : Convert.ToString(sort.GetValue(x, null));
                found = search.Ascending ? found.OrderBy(key, Comparer<object>.Default) : found.OrderByDescending(key, Comparer<object>.Default);
            }
            List<T> list = found.ToList();
            var page = new Data.MongoPage(pageIndex, pageSize);
            page.SetTotalCount(list.Count);
            pageCount = pageSize > 0 ? page.GetPageCount() : 1;
            return pageSize > 0 ? list.Skip(page.GetSkipCount()).Take(pageSize).ToList() : list;
        }

        private static bool Matches(object item, SearchHelper search)
        {
            if (search == null)
            {
                return true;
            }
            Func<string, string> text = name =>
            {
                PropertyInfo p = string.IsNullOrEmpty(name) ? null : item.GetType().GetProperty(name);
                return p == null ? null : Convert.ToString(p.GetValue(item, null));
            };
            bool exact = (search.ExactSearch ?? new List<SearchCondition>()).All(c => text(c.PropertyName) == null || text(c.PropertyName) == Convert.ToString(c.PropertyValue));
            return exact && (string.IsNullOrEmpty(search.BlurSearchValue) || (search.BlurSearchFileds ?? new List<string>())
                .Any(f => (text(f) ?? string.Empty).IndexOf(search.BlurSearchValue, StringComparison.OrdinalIgnoreCase) >= 0));
        }
    }
}
