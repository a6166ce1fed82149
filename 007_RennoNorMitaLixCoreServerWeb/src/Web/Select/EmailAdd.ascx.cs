/*
 * Backs a user control that collects recipients. Client-side script fills two hidden fields, and
 * after a postback the hosting page reads them back as lists of user ids and email addresses. The
 * page can also set the heading text and get the wrapping element's client id so its script can
 * find the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class EmailAdd : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        private bool sendNotification;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public string Title
        {
            set { LabTitle.Text = value; }
        }

        public string DivID
        {
            get { return emailAdd.ClientID; }
        }

        public List<string> UserIds
        {
            get
            {
                // Ids are comma-separated and empty entries are dropped, so "a,,b" gives [a, b].
                // An empty field yields null rather than an empty list, so callers must check for
                // null.
                if (!string.IsNullOrEmpty(HidUserIds.Value))
                {
                    return HidUserIds.Value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                return null;
            }
        }

        public List<string> Emails
        {
            get
            {
                if (!string.IsNullOrEmpty(HidEmails.Value))
                {
                    // Splits on Constant.SplitMark instead of a comma, with the same null-on-empty
                    // rule.
                    return HidEmails.Value.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                return null;
            }
        }

        public bool SendNotification
        {
            get { return sendNotification; }
            set { sendNotification = value; }
        }
    }
}
