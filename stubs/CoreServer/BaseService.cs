// Part of the CoreServer stand-in (see Program.cs): IBaseService, the site's log-on, session and core-state operations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class BaseService : IBaseService
    {
        /// <summary>
        /// Login's results: the account name and password are right, they are not, the account is not
        /// activated yet, it is disabled.
        /// </summary>
        public const int LoginSuccess = 0;
        public const int LoginFailed = 1;
        public const int LoginNotActivated = 2;
        public const int LoginDisabled = 3;

        /// <summary>
        /// Common while running; CanReset once the core is deactivated, until ResetCore (Reseting while it
        /// runs) brings it back.
        /// </summary>
        internal static CoreRunStatus RunStatus = CoreRunStatus.Common;

        /// <summary>
        /// The password is compared as Helper.CreateAdmin stores it; usrId is set on success only.
        /// </summary>
        public int Login(out string usrId, string accountName, string pwd)
        {
            usrId = null;
            Data.UserAccount account = string.IsNullOrEmpty(accountName) ? null : UsersShared.AccountByName(accountName);
            if (account == null || account.Source != Data.AccountType.Loacl || account.Pwd != pwd)
            {
                return LoginFailed;
            }
            if (account.Disabled)
            {
                return LoginDisabled;
            }
            if (!account.Activate)
            {
                return LoginNotActivated;
            }
            usrId = account._id;
            UsersShared.Change(account._id, a => { a.Online = true; a.LatestMarkedTime = DateTime.Now; }, null, null);
            return LoginSuccess;
        }

        /// <summary>
        /// No OpenID provider is served, so no identity can be proven: always LoginFailed.
        /// </summary>
        public int OpenIDLogin(out string usrId, string providerId, string userIdentify)
        {
            usrId = null;
            return LoginFailed;
        }

        /// <summary>
        /// Marks the account offline, closes its open accesses and logs the log-out.
        /// </summary>
        public void Logout(string accountId)
        {
            Data.UserAccount account = UsersShared.Account(accountId);
            if (account != null)
            {
                UsersShared.Change(accountId, a => a.Online = false, null, null);
                Data.MongoDBOP.DBUpdate(UsersShared.Store<Data.UserAccessHistory>("Usr_AccessHistory"), Query<Data.UserAccessHistory>.Where(h => h.UserAccountId == accountId && h.ExitTime == null),
                    Update.Set("ExitTime", DateTime.Now), MongoDB.Driver.UpdateFlags.Multi, MongoDB.Driver.WriteConcern.Acknowledged);
                Data.SystemLogAccess.WriteLogOfUser(Data.Constant.LogAction_Logout, accountId, account.AccountName, DateTime.Now);
            }
        }

        /// <summary>
        /// Keeps the access (the account's last one is shown on the user pages) and logs the log-in.
        /// </summary>
        public void LoginAccess(UserAccessHistory history)
        {
            Data.UserAccessHistory access = Contract.To<Data.UserAccessHistory>(history);
            if (access != null)
            {
                access._id = string.IsNullOrEmpty(access._id) ? Data.Helper.GetMongoId() : access._id;
                Data.MongoDBOP.DBSave(UsersShared.Store<Data.UserAccessHistory>("Usr_AccessHistory"), access);
                Data.SystemLogAccess.WriteLogOfUser(Data.Constant.LogAction_Login, access.UserAccountId, access.UserAccount, access.AccessTime);
            }
        }

        public void MarkUserOnline(string userId)
        {
            UsersShared.Change(userId, a => { a.Online = true; a.LatestMarkedTime = DateTime.Now; }, null, null);
        }

        /// <summary>
        /// The core keeps no backup to hand out: the request is logged.
        /// </summary>
        public void DownLoadBackDB()
        {
            Data.SystemLogAccess.WriteLogOfSystem("DownLoadBackDB");
        }

        public void UpdateUniqueId(string usrId, string uniqueID)
        {
            Data.UserLoginMonitorAccess.SaveUsrLoginMtr(new Data.UserLoginMonitor { _id = usrId, UniqueID = uniqueID });
        }

        public void SaveUsrLoginMtr(UserLoginMonitor monitor)
        {
            Data.UserLoginMonitorAccess.SaveUsrLoginMtr(Contract.To<Data.UserLoginMonitor>(monitor));
        }

        /// <summary>
        /// Only a deactivated core (CanReset) resets: its licence record is cleared and it runs again.
        /// </summary>
        public bool ResetCore()
        {
            lock (typeof(BaseService))
            {
                if (RunStatus != CoreRunStatus.CanReset)
                {
                    return false;
                }
                RunStatus = CoreRunStatus.Reseting;
            }
            Data.MongoDBOP.DBRemove(UsersShared.Store<Data.DataPair>("Bas_CommonData"), Query<Data.DataPair>.Where(p => p.Key == Data.Constant.CoreLKStatus));
            Data.SystemLogAccess.WriteLogOfSystem(Data.Constant.LogAction_Start);
            RunStatus = CoreRunStatus.Common;
            return true;
        }

        /// <summary>
        /// NoDBService when the store cannot be read, else the core's own state.
        /// </summary>
        public CoreRunStatus GetCoreServerStatus()
        {
            try
            {
                if (Data.MongoDBOP.NoDBService || Data.DataBaseConfig.DataBase == null || Data.DataBaseConfig.DataBase.GetCollectionNames() == null)
                {
                    return CoreRunStatus.NoDBService;
                }
            }
            catch (Exception)
            {
                return CoreRunStatus.NoDBService;
            }
            return RunStatus;
        }

        public UserLoginMonitor GetUsrMtrByUsrId(string usrId)
        {
            return Contract.To<UserLoginMonitor>(Monitors().FirstOrDefault(m => m._id == usrId));
        }

        public UserLoginMonitor GetUsrMtrByUniqueId(string uniqueId)
        {
            return Contract.To<UserLoginMonitor>(Monitors().FirstOrDefault(m => m.UniqueID == uniqueId));
        }

        public bool CheckUserAccountInAdminGroup(string accountName)
        {
            Data.UserAccount account = UsersShared.AccountByName(accountName);
            string admin = Data.UserGroupAccess.GetAdminGroupId();
            return account != null && UsersShared.Rights().Any(r => r.UserAccountId == account._id && r.UserGroupId == admin);
        }

        /// <summary>
        /// Sets the given keys in the stored session (made when there is none).
        /// </summary>
        public void UpdateUserSession(UserSession usrSession)
        {
            if (usrSession != null)
            {
                Data.UserSession stored = StoredSession(usrSession._id) ?? new Data.UserSession { _id = usrSession._id, SessionList = new List<Data.SessionInfo>() };
                List<Data.SessionInfo> given = ToData(usrSession).SessionList;
                stored.SessionList = (stored.SessionList ?? new List<Data.SessionInfo>()).Where(s => !given.Any(g => g.SessionKey == s.SessionKey)).Concat(given).ToList();
                Data.MongoDBOP.DBSave(Sessions(), stored);
            }
        }

        public void SaveUserSession(UserSession usrSession)
        {
            if (usrSession != null)
            {
                Data.MongoDBOP.DBSave(Sessions(), ToData(usrSession));
            }
        }

        public void DeleteUserSession(string usrId)
        {
            Data.MongoDBOP.DBRemove(Sessions(), Query.EQ("_id", usrId ?? string.Empty));
        }

        public void RemoveUserSessionKey(string usrId, List<string> sessionKeys)
        {
            Data.UserSession stored = StoredSession(usrId);
            if (stored != null && sessionKeys != null)
            {
                stored.SessionList = (stored.SessionList ?? new List<Data.SessionInfo>()).Where(s => !sessionKeys.Contains(s.SessionKey)).ToList();
                Data.MongoDBOP.DBSave(Sessions(), stored);
            }
        }

        public UserSession GetUserSession(string usrId)
        {
            Data.UserSession stored = StoredSession(usrId);
            return stored == null ? null : new UserSession
            {
                _id = stored._id,
                SessionList = (stored.SessionList ?? new List<Data.SessionInfo>()).Select(s => new SessionInfo { SessionKey = s.SessionKey, SessionValue = s.SessionValue }).ToList()
            };
        }

        /// <summary>
        /// Keeps the activation code for this core in TempLK until the time given; the licence agent
        /// decodes it (with the vendor's key) before any licence comes of it.
        /// </summary>
        public void UpdateLK(DateTime time, string lk)
        {
            Data.TempLKAccess.UpdateTempLK(new Data.TempLK { _id = CoreShared.MacKey(), LK = lk, ExpireTime = time });
        }

        private static List<Data.UserLoginMonitor> Monitors()
        {
            return Data.MongoDBOP.DBToList(UsersShared.Store<Data.UserLoginMonitor>(Data.TableName.UsrLogin_Monitor).AsQueryable());
        }

        private static MongoDB.Driver.MongoCollection<Data.UserSession> Sessions()
        {
            return UsersShared.Store<Data.UserSession>("Usr_Session");
        }

        private static Data.UserSession StoredSession(string usrId)
        {
            return Data.MongoDBOP.DBToList(Sessions().AsQueryable().Where(s => s._id == usrId)).FirstOrDefault();
        }

        /// <summary>
        /// Copied by hand: a session value may be of any type the site's contract knows.
        /// </summary>
        private static Data.UserSession ToData(UserSession session)
        {
            return new Data.UserSession
            {
                _id = session._id,
                SessionList = (session.SessionList ?? new List<SessionInfo>()).Select(s => new Data.SessionInfo { SessionKey = s.SessionKey, SessionValue = s.SessionValue }).ToList()
            };
        }
    }
}
