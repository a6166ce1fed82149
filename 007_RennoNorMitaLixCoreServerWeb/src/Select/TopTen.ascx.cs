/*
 * User control that shows one of two top-ten grids from a data source its host assigns. On the
 * first request, when DataSource is set, IsDevSensorTopTen picks which grid is made visible and
 * bound. On postbacks, or with no DataSource, nothing is bound here.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Select
{
    public partial class DevTopTenAnalysisGrid : UserControl
    {
        protected YYControls.SmartGridView GridDevTopTen;
        protected YYControls.SmartGridView GridSysOrSmyTopTen;

        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Can be set only from outside, and only takes effect if it is set before OnLoad runs.
        /// </summary>
        public object DataSource { private get; set; }

        public bool IsDevSensorTopTen { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack && DataSource != null)
            {
                if (IsDevSensorTopTen)
                {
                    GridDevTopTen.Visible = true;
                    GridDevTopTen.DataSource = DataSource;
                    GridDevTopTen.DataBind();
                }
                else
                {
                    GridSysOrSmyTopTen.Visible = true;
                    GridSysOrSmyTopTen.DataSource = DataSource;
                    GridSysOrSmyTopTen.DataBind();
                }
            }
        }
    }
}
