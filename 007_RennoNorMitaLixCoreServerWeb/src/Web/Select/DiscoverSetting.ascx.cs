/*
 * Adds no behavior of its own; the Page_Load handler is empty.
 */
using System;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DiscoverSetting : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
