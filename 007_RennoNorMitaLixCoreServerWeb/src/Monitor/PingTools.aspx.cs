/*
 * Serves a ping tool page. On the first request it fills the packet size, packet count and probe
 * dropdowns and binds an empty result grid. The probe list puts the local probe first when it is
 * online, then every licensed probe that is both active and online. When there are none, a
 * placeholder entry is added and the send button is swapped for its disabled twin. Results come
 * back through a postback whose event argument is "bindGrid": the task id kept in session is used
 * to fetch the task, and its ping results are bound to the grid.
 */
using System;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Master;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    public class PingTools : BasePage
    {
        protected Label Label5;
        protected DropDownList DDListProbe;
        protected Label Label7;
        protected IPControl IP1;
        protected Label LMode1;
        protected DropDownList DDListNumberOfPackets;
        protected Label Label1;
        protected DropDownList DDListPacketSize;
        protected Label Label2;
        protected TextBox TxtTTL;
        protected Label Label3;
        protected TextBox TxtTimeout;
        protected Label Label4;
        protected TextBox TxtInterval;
        protected UpdatePanel UpdatePanel1;
        protected LinkButton LbtnDisSend;
        protected LinkButton LbtnSend;
        protected Image Image1;
        protected UpdatePanel UpdatePanel3;
        protected SmartGridView GridPingInfo;

        /// <summary>
        /// The client is read from DataPool.DevClient each time the page object is built, that is,
        /// once per request.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        public DviewCoreWeb Master
        {
            get { return (DviewCoreWeb)base.Master; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The lists are bound only on the first request; postbacks keep their items and
            // selection from view state.
            if (!IsPostBack)
            {
                #region bind packet size
                DDListPacketSize.DataSource = GetPacketSizeList();
                DDListPacketSize.DataBind();
                #endregion

                #region bind number of packet
                DDListNumberOfPackets.DataSource = GetNumberOfPacketList();
                DDListNumberOfPackets.DataBind();
                #endregion

                #region bind probe

                DDListProbe.DataSource = GetProbeList();
                DDListProbe.DataTextField = "Name";
                DDListProbe.DataValueField = "PBSN";
                DDListProbe.DataBind();
                #endregion


                GridPingInfo.DataSource = new List<PingSensor>();
                GridPingInfo.DataBind();

            }

        }
        private List<ProbeInfo> GetProbeList()
        {
            // get local probe
            List<ProbeInfo> t = client.GetProbeLicenseInfos();
            List<ProbeInfo> result = new List<ProbeInfo>();
            // The local probe is found in two steps: its id is looked up by the serial "local",
            // then its info by that id.
            ProbeInfo pro = client.GetProbeInfoById(client.GetProbeIdBySN("local"));
            if (pro != null && pro.Online)//probe is not null and probe is online, add to result
            {
                result.Add(pro);
            }

            if (t != null && t.Any())
            {
                // Licensed probes that are inactive or offline are dropped, so the dropdown only
                // offers probes that can run a ping.
                t = t.Where(p => p.Active && p.Online).ToList();
                if (t != null && t.Any())
                {
                    result.AddRange(t);
                }
            }

            DDListProbe.Enabled = result.Any();
            // The disabled button is shown exactly when the list is empty, and the send button
            // gets the opposite value.
            LbtnSend.Visible = !(LbtnDisSend.Visible = !result.Any());

            if (!result.Any())
            {
                // Placeholder so the dropdown still shows text; its PBSN is empty and it is only
                // added when the list is otherwise empty.
                ProbeInfo probe = new ProbeInfo();
                probe.Name = "No probe exists";
                probe.PBSN = string.Empty;
                result.Add(probe);
            }

            return result;
        }
        #region private method

        private List<int> GetPacketSizeList()
        {
            // Fixed packet sizes of 32, 64 and 128.
            List<int> result = new List<int>() { 32, 64, 128 };
            return result;
        }

        private List<int> GetNumberOfPacketList()
        {
            List<int> result = new List<int>();
            // Produces counts 1 through 10.
            for (int i = 0; i < 10; i++)
            {
                result.Add(i + 1);
            }
            return result;
        }

        #endregion


        protected void LbtnSend_Click(object sender, EventArgs e)
        {
            // Any postback from this button with another event argument leaves the grid untouched.
            if (Request.Form[Constant.__EVENTARGUMENT] == "bindGrid")
            {
                var task = client.GetTaskByID(Session[Constant.TASKID] as string);
                if (task != null)
                {
                    // A null PingResult binds an empty list, so the grid still renders.
                    GridPingInfo.DataSource = task.PingResult ?? new List<PingSensor>();
                    GridPingInfo.DataBind();
                    // The task id is cleared only when the task was found, so a null task leaves
                    // it in place for a later "bindGrid" postback.
                    Session[Constant.TASKID] = null;
                }
            }
        }


        protected void GridPingInfo_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                var item = row.DataItem as PingSensor;
                var lb = (row.FindControl("LabRoundtrip") as System.Web.UI.WebControls.Label);
                Label t = (row.FindControl("LabTTL") as Label);
                // A ResponseTime of zero or less shows "timeout"; for example, 0 gives "timeout"
                // and 12 gives "12".
                lb.Text = item.ResponseTime > 0 ? item.ResponseTime.ToString() : "timeout";
                // Every row gets the current TTL text box value, so all rows show the same TTL.
                t.Text = TxtTTL.Text.ToString();
            }
        }

    }
}
