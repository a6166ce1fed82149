/*
 * User control that shows three labels and two text boxes and has an empty load handler.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;

    public partial class LicenseLogin : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
