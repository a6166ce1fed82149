// Part of the CoreServer stand-in (see Program.cs): the users operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public bool ActiveUserAccount(string aid)
        {
            throw new NotImplementedException();
        }

        public void AddNewSubscriptionRule(SubscribedRule rule, List<string> checkedLabelList)
        {
            throw new NotImplementedException();
        }

        public void ChangeSubscriptionRuleStatus(string ruleId, bool flag)
        {
            throw new NotImplementedException();
        }

        public int CheckEmailCode(string emailCodeId)
        {
            throw new NotImplementedException();
        }

        public void CreateUserGroup(UserGroup ug, List<string> devList, List<AccountRight> arList, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void DeleteSubscriptionRuleById(string selectedPolls)
        {
            throw new NotImplementedException();
        }

        public void DeleteUserGroup(string gid, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public bool DoesAccountPassRight(string fieldValue, string accountId)
        {
            throw new NotImplementedException();
        }

        public bool DoesExistAccountName(string fieldValue)
        {
            throw new NotImplementedException();
        }

        public bool DoesExistEmail(string fieldValue)
        {
            throw new NotImplementedException();
        }

        public bool DoesExistOtherEmail(string fieldValue, string accountId)
        {
            throw new NotImplementedException();
        }

        public bool DoesExistUsrGroupName(string name, string exceptGroupId)
        {
            throw new NotImplementedException();
        }

        public List<AccountRightView> GetAccountRightOfGroup(string groupId)
        {
            throw new NotImplementedException();
        }

        public List<UserAccountView> GetAccountViewInGroup(out int pageCount, out StatisticalInfo stat, string userGroupId, int pageIndex, int pageSize, SearchHelper userSearch)
        {
            throw new NotImplementedException();
        }

        public List<OpenIDView> GetAllOpenIDProvider()
        {
            throw new NotImplementedException();
        }

        public List<UserGroupView> GetAllUserGroups()
        {
            throw new NotImplementedException();
        }

        public EmailServerSettings GetEmailServer()
        {
            throw new NotImplementedException();
        }

        public string GetNewSeed(string timeStramp)
        {
            throw new NotImplementedException();
        }

        public OpenIDProvider GetOpenIDByAccountId(string currAcctId)
        {
            throw new NotImplementedException();
        }

        public AccountRight GetRight(string aid, string groupId)
        {
            throw new NotImplementedException();
        }

        public List<SimpleAccount> GetSimpleAccountByUsrGrpId(string gid, bool flag)
        {
            throw new NotImplementedException();
        }

        public SubscriptionRuleView GetSubscriptionRuleViewById(string ruleId)
        {
            throw new NotImplementedException();
        }

        public List<SubscriptionRuleView> GetSubscriptionViewByAccountId(out int count, int pageSize, int pageIndex, string accountId, string workspaceId)
        {
            throw new NotImplementedException();
        }

        public List<TaskKind> GetTaskKindOfUserCanCreate()
        {
            throw new NotImplementedException();
        }

        public UserAccount GetUserAccount(string aid)
        {
            throw new NotImplementedException();
        }

        public UserAccountView GetUserAccountView(string id)
        {
            throw new NotImplementedException();
        }

        public UserGroupView GetUserGroup(string userGroupId)
        {
            throw new NotImplementedException();
        }

        public List<int> GetUserGroupCountInAccounts(List<string> recallList)
        {
            throw new NotImplementedException();
        }

        public List<UserGroup> GetUserGroupsByAccountId(string aid)
        {
            throw new NotImplementedException();
        }

        public List<UserGroup> GetUsrGroupOfDevice(string id)
        {
            throw new NotImplementedException();
        }

        public int ResetEmail(string accountId, string email, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public int ResetPassword(string aid, string oldPwdText, string pwdText, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public string ResetPasswordAuto(string aid, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public int ResetUserAccountPassword(string emailCode, string newPass)
        {
            throw new NotImplementedException();
        }

        public void SetDefaultUserGroup(string userId, string id)
        {
            throw new NotImplementedException();
        }

        public int UpdateAccountInfo(string aid, bool isDis, List<AccountRight> rights, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public int UpdatePersonalInfo(string aid, string name, string local, string phone, string desc, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public void UpdateUserGroup(UserGroup group, List<string> devIds, List<AccountRight> rights, UserContext ctx)
        {
            throw new NotImplementedException();
        }

        public int UpdateUserPhoto(string aid, List<int> imgData, UserContext ctx)
        {
            throw new NotImplementedException();
        }
    }
}
