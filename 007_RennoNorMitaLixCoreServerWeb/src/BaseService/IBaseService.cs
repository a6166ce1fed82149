namespace RennoNor.MitaLix.CoreServerWeb.BaseService {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="BaseService.IBaseService")]
    public interface IBaseService {
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/Login", ReplyAction="http://tempuri.org/IBaseService/LoginResponse")]
        int Login(out string usrId, string accountName, string pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/OpenIDLogin", ReplyAction="http://tempuri.org/IBaseService/OpenIDLoginResponse")]
        int OpenIDLogin(out string usrId, string providerId, string userIdentify);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/Logout", ReplyAction="http://tempuri.org/IBaseService/LogoutResponse")]
        void Logout(string accountId);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/LoginAccess", ReplyAction="http://tempuri.org/IBaseService/LoginAccessResponse")]
        void LoginAccess(UserAccessHistory history);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/MarkUserOnline", ReplyAction="http://tempuri.org/IBaseService/MarkUserOnlineResponse")]
        void MarkUserOnline(string userId);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/DownLoadBackDB", ReplyAction="http://tempuri.org/IBaseService/DownLoadBackDBResponse")]
        void DownLoadBackDB();
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/UpdateUniqueId", ReplyAction="http://tempuri.org/IBaseService/UpdateUniqueIdResponse")]
        void UpdateUniqueId(string usrId, string uniqueID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/SaveUsrLoginMtr", ReplyAction="http://tempuri.org/IBaseService/SaveUsrLoginMtrResponse")]
        void SaveUsrLoginMtr(UserLoginMonitor monitor);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/ResetCore", ReplyAction="http://tempuri.org/IBaseService/ResetCoreResponse")]
        bool ResetCore();
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/GetCoreServerStatus", ReplyAction="http://tempuri.org/IBaseService/GetCoreServerStatusResponse")]
        CoreRunStatus GetCoreServerStatus();
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/GetUsrMtrByUsrId", ReplyAction="http://tempuri.org/IBaseService/GetUsrMtrByUsrIdResponse")]
        UserLoginMonitor GetUsrMtrByUsrId(string usrId);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/GetUsrMtrByUniqueId", ReplyAction="http://tempuri.org/IBaseService/GetUsrMtrByUniqueIdResponse")]
        UserLoginMonitor GetUsrMtrByUniqueId(string uniqueId);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/CheckUserAccountInAdminGroup", ReplyAction="http://tempuri.org/IBaseService/CheckUserAccountInAdminGroupResponse")]
        bool CheckUserAccountInAdminGroup(string accountName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/UpdateUserSession", ReplyAction="http://tempuri.org/IBaseService/UpdateUserSessionResponse")]
        void UpdateUserSession(UserSession usrSession);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/SaveUserSession", ReplyAction="http://tempuri.org/IBaseService/SaveUserSessionResponse")]
        void SaveUserSession(UserSession usrSession);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/DeleteUserSession", ReplyAction="http://tempuri.org/IBaseService/DeleteUserSessionResponse")]
        void DeleteUserSession(string usrId);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/RemoveUserSessionKey", ReplyAction="http://tempuri.org/IBaseService/RemoveUserSessionKeyResponse")]
        void RemoveUserSessionKey(string usrId, List<string> sessionKeys);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/GetUserSession", ReplyAction="http://tempuri.org/IBaseService/GetUserSessionResponse")]
        UserSession GetUserSession(string usrId);
        
        [OperationContractAttribute(Action="http://tempuri.org/IBaseService/UpdateLK", ReplyAction="http://tempuri.org/IBaseService/UpdateLKResponse")]
        void UpdateLK(DateTime time, string lk);
    }
}
