/*
 * Exposes a sensor data analysis control's children to a containing page or control, which fills
 * them with data: a chart, a sensor name label, an event grid, and top-ten grids for maximum,
 * minimum and average values. Each is a public read-only property whose getter returns its field
 * as is, with nothing created or copied.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SingleDevSensorDataAnalysis : System.Web.UI.UserControl
    {

        #region 屬性
        
        /// <summary>
        /// 警報次數趨勢圖
        /// </summary>
        public RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl ReportControl
        {
            get { return this.ReportChartControl1; }
        }

        public Label LabSensor
        {
            // The caller sets the sensor name through this label's Text.
            get { return this.LabSensorName; }
        }

        /// <summary>
        /// 事件統計
        /// </summary>
        public DevEventAnalysisGrid EventGrid
        {
            get { return this.DevEventAnalysisGrid1; }
        }

        /// <summary>
        /// 最大值排名
        /// </summary>
        public RennoNor.MitaLix.CoreServerWeb.Select.DevTopTenAnalysisGrid MaxTopTenGrid
        {
            get { return this.MaxTopTen; }
        }

        /// <summary>
        /// 最小值排名
        /// </summary>
        public RennoNor.MitaLix.CoreServerWeb.Select.DevTopTenAnalysisGrid MinTopTenGrid
        {
            get { return this.MinTopTen; }
        }

        /// <summary>
        /// 平均值排名
        /// </summary>
        public RennoNor.MitaLix.CoreServerWeb.Select.DevTopTenAnalysisGrid AverageTopTenGrid
        {
            get { return this.AverageTopTen; }
        }
        #endregion


        #region 事件處理
        /// <summary>
        /// The body is empty, so no data is loaded here; any content comes through the properties
        /// above.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
        }
        #endregion
    }
}
