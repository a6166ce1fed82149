/*
 * Shows cluster details for the device whose detail page hosts this control. OnLoad takes the
 * device id from the parent page's Device, and InitClusterInfoList passes it to the shared
 * device-manager client, which returns the member list plus a master device and a message through
 * out parameters. The control hides itself unless at least one of those came back with content.
 * Otherwise it fills the master labels, binds the members to the grid and registers the client
 * fixGridHeader call. InitClusterInfoList relies on DeviceId, so OnLoad must run before it.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Monitor;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ClusterInfoControl : System.Web.UI.UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;
     
        /// <summary>
        /// 获取DeviceId
        /// </summary>
        private string DeviceId { get; set; }
        /// <summary>
        /// 页面加载事件，处理返回逻辑
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The parent's Page must be a DeviceDetail; otherwise the as-cast yields null and
            // reading Device throws.
            DeviceId = (this.Parent.Page as DeviceDetail).Device._id;
        }
        #region 控件事件加载
        /// <summary>
        /// 加载GridView中的Hyperlink
        /// </summary>
        protected void gvClusterInfoList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var srcData = e.Row.DataItem as ClusterDevice;
                var devHpl = e.Row.FindControl("hlDeviceName") as HyperLink;
                var ipHpl = e.Row.FindControl("hlIP") as HyperLink;
                CommonMethods.SetIPAndNameLinkStatus(ipHpl, devHpl, srcData.DevName, srcData.IP, srcData.DevId, srcData.Identify, false,srcData.Managed,true);
            }
        }

        protected void gvClusterInfoList_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when the grid has not been bound, for example when the cluster
            // list came back null.
            if (gvClusterInfoList.HeaderRow != null)
            {
                // Renders the header row inside a thead element instead of the table body.
                gvClusterInfoList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }
        #endregion

        #region 控件加载
        /// <summary>
        /// 初始化ClusterInfoList
        /// </summary>
        public void InitClusterInfoList()
        {
            SimpleDevice master;
            string msg;
            var list = client.GetClusterDevices(out master, out msg, DeviceId);
            // Visible when any of the three sources has data. For example, a null master, an empty
            // list and an empty message hide the control, while a non-empty message alone shows
            // it.
            Visible = (master != null && master.IP != null) || (list != null && list.Count != 0) || !string.IsNullOrEmpty(msg);

            if (Visible)
            {

                lblMasterGroupId.Text = msg;

                if (master != null && !string.IsNullOrEmpty(master.IP) && master.IP != "0.0.0.0")
                {
                    lblMasterDevice.Text = string.Format("{0}  ({1})", string.IsNullOrEmpty(master.Name) ? Resources.Messages.Global_NullText : master.Name, master.IP);
                    lblMasterDevice.ToolTip = lblMasterDevice.Text;
                }
                else
                {
                    lblMasterDevice.Text = Resources.Messages.Global_NullText;
                }

                // A null list counts as zero peers and leaves the grid unbound.
                lblPeerSwitchsCount.Text = list != null ? list.Count.ToString() : "0";

                if (list != null)
                {
                    gvClusterInfoList.DataSource = list;
                    gvClusterInfoList.DataBind();
                }
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("fixGridHeader('divClusterInfoList');"), true);
            }
        }
        #endregion
    }
}
