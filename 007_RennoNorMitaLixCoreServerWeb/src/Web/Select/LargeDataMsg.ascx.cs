/*
 * A user control that takes the shared device manager client from DataPool when it is created and
 * adds nothing to the base load step.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class LargeDataMsg : System.Web.UI.UserControl
    {
        /// <summary>
        /// Read from DataPool.DevClient each time a control instance is constructed.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
