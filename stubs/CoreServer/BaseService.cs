// Part of the CoreServer stand-in (see Program.cs): IBaseService, the site's log-on, session and core-state operations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class BaseService : IBaseService
    {
        public int Login(out string usrId, string accountName, string pwd)
        {
            throw new NotImplementedException();
        }

        public int OpenIDLogin(out string usrId, string providerId, string userIdentify)
        {
            throw new NotImplementedException();
        }

        public void Logout(string accountId)
        {
            throw new NotImplementedException();
        }

        public void LoginAccess(UserAccessHistory history)
        {
            throw new NotImplementedException();
        }

        public void MarkUserOnline(string userId)
        {
            throw new NotImplementedException();
        }

        public void DownLoadBackDB()
        {
            throw new NotImplementedException();
        }

        public void UpdateUniqueId(string usrId, string uniqueID)
        {
            throw new NotImplementedException();
        }

        public void SaveUsrLoginMtr(UserLoginMonitor monitor)
        {
            throw new NotImplementedException();
        }

        public bool ResetCore()
        {
            throw new NotImplementedException();
        }

        public CoreRunStatus GetCoreServerStatus()
        {
            throw new NotImplementedException();
        }

        public UserLoginMonitor GetUsrMtrByUsrId(string usrId)
        {
            throw new NotImplementedException();
        }

        public UserLoginMonitor GetUsrMtrByUniqueId(string uniqueId)
        {
            throw new NotImplementedException();
        }

        public bool CheckUserAccountInAdminGroup(string accountName)
        {
            throw new NotImplementedException();
        }

        public void UpdateUserSession(UserSession usrSession)
        {
            throw new NotImplementedException();
        }

        public void SaveUserSession(UserSession usrSession)
        {
            throw new NotImplementedException();
        }

        public void DeleteUserSession(string usrId)
        {
            throw new NotImplementedException();
        }

        public void RemoveUserSessionKey(string usrId, List<string> sessionKeys)
        {
            throw new NotImplementedException();
        }

        public UserSession GetUserSession(string usrId)
        {
            throw new NotImplementedException();
        }

        public void UpdateLK(DateTime time, string lk)
        {
            throw new NotImplementedException();
        }
    }
}
