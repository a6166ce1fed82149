/*
 * Master page for report screens that shows a report name, time coverage and description in three
 * labels, using text that a content page puts in the three properties.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RennoNor.MitaLix.CoreServerWeb.Master
{
    public partial class ReportTemplate : System.Web.UI.MasterPage
    {

        public string RptName { get; set; }

        public string RptTimeCvg { get; set; }

        public string RptDescription { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The labels are only set on the first request, and postbacks leave them alone. A null
            // or empty property leaves that label's markup text in place.
            if (!this.IsPostBack)
            {
                if (!string.IsNullOrEmpty(RptName))
                {
                    LabName.Text = RptName;
                }

                if (!string.IsNullOrEmpty(RptTimeCvg))
                {
                    LabTimeCovge.Text = RptTimeCvg;
                }

                if (!string.IsNullOrEmpty(RptDescription))
                {
                    LabDesc.Text = RptDescription;
                }

            }
        }
    }
}
