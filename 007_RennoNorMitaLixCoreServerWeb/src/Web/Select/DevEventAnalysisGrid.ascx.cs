/*
 * Builds a three-row table of event counts by severity, with each severity's share of the total,
 * and binds it to GridEvent on the first request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Data;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevEventAnalysisGrid : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Dynamic, so Critical, Warning and Info are resolved at run time and must convert to int.
        /// </summary>
        public dynamic EvtState { private get; set; }
        protected override void OnLoad(EventArgs e)
        {
            // Nothing is bound on postbacks or when EvtState is unset.
            if (!IsPostBack)
            {
                if(EvtState != null)
                {
                    int critical = EvtState.Critical;
                    int warn = EvtState.Warning;
                    int info = EvtState.Info;

                    // total is a float so the shares use floating-point division; for counts 2, 1
                    // and 1, total is 4 and the shares are 0.5, 0.25 and 0.25.
                    float total = critical + warn + info;
                    // With a zero total, 0 divided by 0f would give NaN, so every share is set to
                    // 0 instead.
                    bool isTotalZero = total == 0 ? true : false;

                    DataTable dt = new DataTable();

                    DataColumn dcName = new DataColumn("Name");
                    DataColumn dcCount = new DataColumn("Count");
                    // Only Percent is typed; Name and Count use the default string column type.
                    DataColumn dcPercent = new DataColumn("Percent",typeof(float));

                    DataRow drCritical = dt.NewRow();
                    DataRow drWarn = dt.NewRow();
                    DataRow drInfo = dt.NewRow();

                    // Columns are added in the order Name, Percent, Count.
                    dt.Columns.Add(dcName);
                    dt.Columns.Add(dcPercent);
                    dt.Columns.Add(dcCount);

                    dt.Rows.Add(drCritical);
                    dt.Rows.Add(drWarn);
                    dt.Rows.Add(drInfo);

                    drCritical[dcName] = "Critical";
                    drCritical[dcCount] = critical;
                    drCritical[dcPercent] = isTotalZero ? 0f : (critical / total);

                    drWarn[dcName] = "Warn";
                    drWarn[dcCount] = warn;
                    drWarn[dcPercent] = isTotalZero ? 0f : (warn / total);

                    drInfo[dcName] = "Info";
                    drInfo[dcCount] = info;
                    drInfo[dcPercent] = isTotalZero ? 0f : (info / total);

                    GridEvent.DataSource = dt;
                    GridEvent.DataBind();
                }
            }
        }
    }
}
