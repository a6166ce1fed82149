namespace RennoNor.MitaLix.CoreServerWeb.BaseService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BaseServiceClient : System.ServiceModel.ClientBase<IBaseService>, IBaseService {
        
        public BaseServiceClient() {
        }
        
        public BaseServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BaseServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BaseServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BaseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int Login(out string usrId, string accountName, string pwd) {
            return base.Channel.Login(out usrId, accountName, pwd);
        }
        
        public int OpenIDLogin(out string usrId, string providerId, string userIdentify) {
            return base.Channel.OpenIDLogin(out usrId, providerId, userIdentify);
        }
        
        public void Logout(string accountId) {
            base.Channel.Logout(accountId);
        }
        
        public void LoginAccess(RennoNor.MitaLix.CoreServerWeb.BaseService.UserAccessHistory history) {
            base.Channel.LoginAccess(history);
        }
        
        public void MarkUserOnline(string userId) {
            base.Channel.MarkUserOnline(userId);
        }
        
        public void DownLoadBackDB() {
            base.Channel.DownLoadBackDB();
        }
        
        public void UpdateUniqueId(string usrId, string uniqueID) {
            base.Channel.UpdateUniqueId(usrId, uniqueID);
        }
        
        public void SaveUsrLoginMtr(RennoNor.MitaLix.CoreServerWeb.BaseService.UserLoginMonitor monitor) {
            base.Channel.SaveUsrLoginMtr(monitor);
        }
        
        public bool ResetCore() {
            return base.Channel.ResetCore();
        }
        
        public RennoNor.MitaLix.CoreServerWeb.BaseService.CoreRunStatus GetCoreServerStatus() {
            return base.Channel.GetCoreServerStatus();
        }
        
        public RennoNor.MitaLix.CoreServerWeb.BaseService.UserLoginMonitor GetUsrMtrByUsrId(string usrId) {
            return base.Channel.GetUsrMtrByUsrId(usrId);
        }
        
        public RennoNor.MitaLix.CoreServerWeb.BaseService.UserLoginMonitor GetUsrMtrByUniqueId(string uniqueId) {
            return base.Channel.GetUsrMtrByUniqueId(uniqueId);
        }
        
        public bool CheckUserAccountInAdminGroup(string accountName) {
            return base.Channel.CheckUserAccountInAdminGroup(accountName);
        }
        
        public void UpdateUserSession(RennoNor.MitaLix.CoreServerWeb.BaseService.UserSession usrSession) {
            base.Channel.UpdateUserSession(usrSession);
        }
        
        public void SaveUserSession(RennoNor.MitaLix.CoreServerWeb.BaseService.UserSession usrSession) {
            base.Channel.SaveUserSession(usrSession);
        }
        
        public void DeleteUserSession(string usrId) {
            base.Channel.DeleteUserSession(usrId);
        }
        
        public void RemoveUserSessionKey(string usrId, System.Collections.Generic.List<string> sessionKeys) {
            base.Channel.RemoveUserSessionKey(usrId, sessionKeys);
        }
        
        public RennoNor.MitaLix.CoreServerWeb.BaseService.UserSession GetUserSession(string usrId) {
            return base.Channel.GetUserSession(usrId);
        }
        
        public void UpdateLK(System.DateTime time, string lk) {
            base.Channel.UpdateLK(time, lk);
        }
    }
}
