/*
 * Processing page whose Page_Load is empty, so its code-behind adds no behavior on any request.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using CoreServerWeb.Common;

    /// <summary>
    /// 跳转处理
    /// </summary>
    public partial class Processing : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
