/*
 * Guards the initialization page. On load it asks the base service for the core server status.
 * Unless the status is CanReset or Reseting, it stores an error message in application state and
 * redirects to Error.aspx.
 */
namespace RennoNor.MitaLix.CoreServerWeb
{
    using System;
    using RennoNor.MitaLix.CoreServerWeb.BaseService;
    using RennoNor.MitaLix.CoreServerWeb.Common;

    public partial class InitializeSystem : BasePage
    {
        private BaseServiceClient baseClient = DataPool.BaseClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnInit(e);

            #region 判断当前状态是否是正确

            if (this.baseClient.GetCoreServerStatus() != CoreRunStatus.CanReset &&
                this.baseClient.GetCoreServerStatus() != CoreRunStatus.Reseting)
            {
                // Application state is shared by every session, so this message is not tied to the
                // current user's request.
                this.Application["error"] = "Invalid access path!";
                this.Response.Redirect("~/Error.aspx");
            }

            #endregion
        }
    }
}
