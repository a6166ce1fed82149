namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Dashboard table of the ten devices with the longest ping response time, or (with
    /// IsAPClient) the ten access points with the most clients, over the chosen time span.
    /// </summary>
    public partial class DashTopTenRespOrAPClient : System.Web.UI.UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Response times of wireless devices only.
        /// </summary>
        public bool IsWireless { get; set; }

        /// <summary>
        /// Client counts of access points instead of response times.
        /// </summary>
        public bool IsAPClient { get; set; }

        /// <summary>
        /// Client ID of the time-span list, which page script posts back by.
        /// </summary>
        public string DDListId
        {
            get { return DDListRespTimeSpan.ClientID; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                LabTitle.Text = IsAPClient ? Resources.Messages.DashTopTenAPClient_apClient : Resources.Messages.DashTopTenResp_respTime;
                BindGridData();
            }
        }

        public void DDListRespTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGridData();
        }

        private void BindGridData()
        {
            DataTimeSpan span;
            Enum.TryParse(DDListRespTimeSpan.SelectedValue, out span);
            List<DashBoardSensor> list = IsAPClient ? client.GetTop10APClient(CommonMethods.UserGroupID, span)
                : (IsWireless ? client.GetWirelessTop10Resp(CommonMethods.UserGroupID, span) : client.GetGeneralTop10Resp(CommonMethods.UserGroupID, span));
            GridTopTen.DataSource = list.GetDataSource(Constant.Ten);
            GridTopTen.DataBind();
        }

        protected void GridTopTen_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
            {
                return;
            }
            DashBoardSensor item = e.Row.DataItem as DashBoardSensor;
            if (string.IsNullOrEmpty(item.DevId))
            {
                e.Row.ClearCellContent();
                return;
            }
            HyperLink hlinkIP = e.Row.FindControl("HlinkIP") as HyperLink;
            hlinkIP.SetIPAndNameLinkStatus(e.Row.FindControl("HlinkDev") as HyperLink, item.DevName, item.DevIP, item.DevId, true, false, true, true);
            Label labVal = e.Row.FindControl("LabVal") as Label;
            labVal.Text = IsAPClient ? item.SensorValue.ToString() : string.Format("{0}ms", item.SensorValue);
        }
    }
}
