/*
 * Shows an error message when the page first loads. A non-empty "error" request value wins and is
 * shown HTML-encoded in bold red. Otherwise any message left in application state is shown and
 * then cleared.
 */
namespace RennoNor.MitaLix.CoreServerWeb
{
    #region Using Directives

    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using CoreServerWeb.Common;

    #endregion

    /// <summary>
    /// 异常处理页面
    /// </summary>
    public partial class Error : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // 先初始化标题，防止右上角经常有空白出现
                Title = Resources.Messages.Site_Error_title;

                //弹框报错使用
                if (!string.IsNullOrEmpty(Request["error"]))
                {
                    LabError.Text = string.Format("<span style='font-weight:bold;font-size:larger'>Exception:</span><span style='color:red;font-weight:bold;'>{0}</span>", Server.HtmlEncode(Request["error"]));
                    // The return keeps a pending application-state message from also being read
                    // and cleared by the request value's display.
                    return;
                }

                if (Application["error"] != null)
                {
                    LabError.Text = Application["error"] as string;
                    // Clearing after display shows a stored message only once across the whole
                    // application, not once per user.
                    Application["error"] = null;
                }
            }
        }
    }
}
