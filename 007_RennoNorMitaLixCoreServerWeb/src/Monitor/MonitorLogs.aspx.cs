/*
 * Log monitor page with a trap-log tab and a syslog tab, each shown by a paging control. OnLoad
 * hands each control a retrieve delegate that queries the device manager client with the user
 * group and that control's current search. When a postback comes from a tab button for a different
 * tab, OnLoad resets the advanced search and sort state on both controls. It also flags the client
 * script to restore search defaults. ViewState["tab"] holds the current tab's ClientID, which
 * TabChange_Click updates and OnLoad compares against.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using CommonTools;
    using CoreServerWeb.Common;
    using CoreServerWeb.DeviceManager;

    public partial class MonitorLogs : BasePage
    {
        /// <summary>
        /// Read from DataPool when each page instance is created, and used by both retrieve
        /// methods.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reassigned on every request, postbacks included, because delegates are not kept
            // between requests.
            TrapLogCtrl.TrapLogRetrieve = new CommonPager.RetrieveDelegate(GetTrapLogs);               // 绑定trap日志事件处理
            SyslogCtrl.SyslogRetrieve = new CommonPager.RetrieveDelegate(GetSyslogs);                   // 绑定sys日志事件处理

            string setSearchDefaultScript = string.Empty;
            string evtTarget = Request.Form[Constant.__EVENTTARGET];
            if (!string.IsNullOrEmpty(evtTarget))
            {
                // The event target uses '$' separators, so this converts it to ClientID form; e.g.
                // "ctl00$Main$LbtnSyslog" becomes "ctl00_Main_LbtnSyslog".
                evtTarget = evtTarget.Replace("$", "_");
                // Pager and other postbacks have different targets and skip the reset. The stored
                // tab must be set by the first load for this comparison.
                List<string> btnids = new List<string>{LbtnSyslog.ClientID,LbtnTrapLog.ClientID};
                //不是分页事件且标签值和原来的不一样
                if (btnids.Contains(evtTarget) && !ViewState["tab"].Equals(evtTarget))
                {
                    // Passed to the startup script below; it stays empty unless the tab actually
                    // changed.
                    setSearchDefaultScript = "setSearchDefault(true);";

                    //清空高级搜索
                    SyslogCtrl.ResetAdvanceContent();
                    SyslogCtrl.ClearAdvanceSearch();
                    SyslogCtrl.ClearGridSortInfo();

                    TrapLogCtrl.ResetAdvanceContent();
                    TrapLogCtrl.ClearAdvanceSearch();
                    TrapLogCtrl.ClearGridSortInfo();
                }
            }

            if (!IsPostBack)
            {
                // 先初始化标题，防止右上角经常有空白出现
                Title = Resources.Messages.MonitorLog;
                // The trap-log tab is the default on first load.
                ViewState["tab"] = LbtnTrapLog.ClientID;
            }

            // 设定搜索默认，最新，必须在页当前面所有服务器CtrlTrapLog操作完成后做，以便准确获取最新收到的trap的时间
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                 string.Format("{0};showPostBackAdvSearch();", setSearchDefaultScript), true);
        }

        /// <summary>
        /// Pager callback for trap logs that fetches one page and sets pageCount through the
        /// client. While the trap panel is visible, it also builds a CSV of that page with
        /// localized headers and hands it to the export control.
        /// </summary>
        private object GetTrapLogs(int pageSize, int pageIndex, out int pageCount)
        {
            bool multipage;
            var source = client.SearchTrapLog(out pageCount, out multipage, pageIndex, pageSize, CommonMethods.UserGroupID,TrapLogCtrl.TrapLogSearch);
            if (PTrapLog.Visible)
            {
                CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_TrapLog, CommonMethods.GetCSVString(source, new Dictionary<string, string> {
                                                                                                   { "ExcTime", Resources.Messages.SystemLogs_Search_Time },
                                                                                                   { "DevName", Resources.Messages.Global_DHeader_SysName },
                                                                                                   { "IP", "IP" },
                                                                                                   { "Version", Resources.Messages.TrapLog_Search_SNMPVer },
                                                                                                   { "GenericType", Resources.Messages.TrapLog_Header_TrapTyp },
                                                                                                   { "Message", Resources.Messages.TrapLog_Header_Message },
                                                                                               }), TrapLogCtrl.ExportCtrl);
            }

            // The message shows only for multipage results at the last page; e.g. pageCount 5 with
            // pageIndex 5 gives true, pageIndex 4 gives false.
            TrapLogCtrl.MsgVisible = multipage && pageCount == pageIndex;
            return CommonMethods.GetDataSource(source, Constant.Twenty);
        }

        /// <summary>
        /// Syslog counterpart of GetTrapLogs; its CSV adds a Severity column where trap logs have
        /// version and trap type.
        /// </summary>
        private object GetSyslogs(int pageSize, int pageIndex, out int pageCount)
        {
            bool multipage;
            var source = client.SearchSysLog(out pageCount, out multipage, pageIndex, pageSize, CommonMethods.UserGroupID, SyslogCtrl.SyslogSearch);
            if (PSyslog.Visible)
            {
                CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_SysLog, CommonMethods.GetCSVString(source, new Dictionary<string, string> {
                                                                                                   { "ExcTime", Resources.Messages.SystemLogs_Search_Time },
                                                                                                   { "DevName", Resources.Messages.Global_DHeader_SysName },
                                                                                                   { "IP", Resources.Messages.Global_DHeader_IP },
                                                                                                   { "Severity", Resources.Messages.SysLog_Search_Severity },
                                                                                                   { "Message", Resources.Messages.TrapLog_Header_Message },
                                                                                               }), SyslogCtrl.ExportCtrl);
            }

            SyslogCtrl.MsgVisible = multipage && pageCount == pageIndex;
            return CommonMethods.GetDataSource(source, Constant.Twenty);
        }

        protected void TabChange_Click(object sender, EventArgs e)
        {
            // Any sender other than the trap-log button selects the syslog tab.
            string id = (sender as LinkButton).ClientID;
            bool trap = id.Equals(LbtnTrapLog.ClientID);

            // 改变标签显示
            LbtnTrapLog.CssClass = trap ? Constant.SelectCss : Constant.UnselectCss;
            LbtnSyslog.CssClass = !trap? Constant.SelectCss : Constant.UnselectCss;

            // 显示指定面板
            PTrapLog.Visible = trap;
            PSyslog.Visible = !trap;

            if (trap)
            {
                // Only the newly visible tab's pager is rebound.
                TrapLogCtrl.TrapPager.DataBind(false);
            }
            else
            {
                SyslogCtrl.SyslogPager.DataBind(false);
            }
            // Storing the new tab makes the next OnLoad treat another click on this tab as no
            // change.
            ViewState["tab"] = id;
        }
    }
}
