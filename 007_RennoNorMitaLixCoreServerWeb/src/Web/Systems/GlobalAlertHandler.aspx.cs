/*
 * Shows an alert on the page for the message code in the msgType request value, only when the page
 * is first loaded and not on postback. Each known code maps to a localized resource text. That
 * text is passed to the client-side showPageErrorMsg function through a startup script. A missing
 * or unknown code goes to CommonMethods.HandleNoAuthorization with the invalid-action text
 * instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    /// <summary>
    /// Class GlobalAlertHandler.
    /// </summary>
    public partial class GlobalAlertHandler : BasePage
    {
        /// <summary>
        /// Raises the <see cref="E:Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> object that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack)
            {
                CommonMethods.RemoveSession("SESSION_ASHXALERTURL");
                //处理页面错误消息。
                string msgType = Request["msgType"];
                if (!string.IsNullOrEmpty(msgType))
                {
                    string msg = string.Empty;
                    switch (msgType)
                    {
                        case "disable":
                            // The text is placed inside a single-quoted JavaScript string, where a
                            // raw line break would break the script, so breaks become spaces;
                            // "\r\n" is replaced first so a Windows break becomes one space, not
                            // two.
                            msg = Resources.Messages.UserProfile_AcDisabledNotice.Replace("\r\n", " ").Replace("\n", " ");
                            break;
                        case "privChange":
                            msg = Resources.Messages.DviewCoreWeb_AcPriChangedNotice;
                            break;
                        case "outGroup":
                            msg = Resources.Messages.UserProfile_AcRemovedNotice.Replace("\r\n", " ").Replace("\n", " ");
                            break;
                        case "otherLogin":
                            msg = Resources.Messages.DviewCoreWeb_AnotherUserLogin.Replace("\r\n", " ").Replace("\n", " ");
                            break;
                        case "coreError":
                            msg = Resources.Messages.Global_CSError.Replace("\r\n", " ").Replace("\n", " ");
                            break;
                        case "noDB":
                            msg = Resources.Messages.Global_NoDatabase.Replace("\r\n", " ").Replace("\n", " ");
                            break;
                        case "error":
                            msg = Resources.Messages.DviewCoreWeb_ExceptionNotice.Replace("\r\n", " ").Replace("\n", " ");
                            break;
                        default:
                            // msg is still empty here, so if HandleNoAuthorization returns, the
                            // script below runs as showPageErrorMsg('').
                            CommonMethods.HandleNoAuthorization(Resources.Messages.EmailAction_Invalid);
                            break;
                    }
                    // Each call gets a fresh script key, so RegisterStartupScript does not skip
                    // this script as a duplicate. For example, msgType=noDB emits
                    // showPageErrorMsg('…') with the Global_NoDatabase text inside the quotes.
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("showPageErrorMsg('{0}');", msg), true);
                }
                else
                {
                    CommonMethods.HandleNoAuthorization(Resources.Messages.EmailAction_Invalid);
                }
            }
        }
    }
}
