/*
 * Code-behind for a report master page whose load handler is empty, leaving all layout to its
 * markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Master
{
    public partial class ReportTemp : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
