/*
 * Lists the managed devices of the user's group a page at a time, through a CommonPager whose
 * Retrieve delegate is GetDevices. GetDevices fetches every device that matches the search helper,
 * keeps the ones FilteredIds accepts for the request's query, and cuts out the requested page
 * itself. OnLoad rebuilds the search helper and the pager wiring on every request, before any
 * event handler runs. The first binding and the default sort on Name happen only on the first
 * load, and search and sort postbacks rebind the pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    /// <summary>
    /// The device list (Constant.Monitor_DevView): the managed devices of the user's workspace, narrowed by
    /// tabType (wirelessCtrl, standaloneAP, mgrAP, other), by did (the APs a controller manages) or by
    /// filterType=Sensor&amp;filterPara=&lt;sensor type&gt; (the devices that support that sensor), searchable by
    /// name, IP and model; each name opens the device page.
    /// </summary>
    public partial class DevView : BasePage
    {
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// OnLoad builds this anew on each request from the search control and the grid's sort;
        /// GetDevices and the sort handler read it, so it is null until OnLoad has run.
        /// </summary>
        private SearchHelper searchDev;

        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack)
            {
                this.Title = Resources.Messages.Site_DeviceView_title;
                CommonMethods.SetGridSortDefaultValue(GridDev, "Name");
            }
            // This also runs on postbacks, because the helper is a field of this request's page
            // object and event handlers such as GridDev_Sorting need it.
            CommonMethods.SetNoExactSearchAndClearConditional(ref searchDev, SearchCtrlDev, GridDev, new List<string> { "Name", "IP", "Model" });
            // The delegate is not kept between requests, so it is set on every load before the
            // pager can call it.
            CommonPagerDev.Retrieve = new CommonTools.CommonPager.RetrieveDelegate(GetDevices);
            CommonPagerDev.Target = GridDev;
            if (!IsPostBack)
            {
                CommonPagerDev.DataBind();
            }
        }

        protected void SearchCtrlDev_Search(object sender, EventArgs e)
        {
            CommonPagerDev.DataBind(true);
        }

        protected void GridDev_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The sort event goes to CommonMethods together with the helper, then the pager
            // rebinds so that GetDevices runs with the new sort.
            CommonMethods.SetGridSortingValue(GridDev, ref searchDev, e);
            CommonPagerDev.DataBind(true);
        }

        protected void GridDev_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                InventoryDevice device = e.Row.DataItem as InventoryDevice;
                HyperLink hlName = e.Row.FindControl("HlName") as HyperLink;
                hlName.Text = CommonMethods.ShowNullText(device.Name, null);
                // The link carries the device id as did to the device detail page; ShowNullText
                // covers devices with no name.
                hlName.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", device._id, true);
            }
        }

        private object GetDevices(int pageSize, int pageIndex, out int pageCount)
        {
            List<InventoryDevice> devices = client.GetManagedDeviceList(CommonMethods.UserGroupID, searchDev) ?? new List<InventoryDevice>();
            List<string> ids = FilteredIds(devices.Select(d => d._id).ToList());
            // Filtering the fetched list, instead of mapping the ids back to devices, keeps the
            // order the search returned.
            devices = devices.Where(d => ids.Contains(d._id)).ToList();
            // Pages are counted from 1 over the whole filtered list. With 45 devices and a size of
            // 20, pageCount is (45 + 19) / 20 = 3, a requested page 5 is clamped to 3, and
            // Skip(40).Take(20) returns the last 5. A size of 0 or less falls back to 20, and with
            // no devices pageCount is still 1 and the page is empty.
            pageSize = pageSize > 0 ? pageSize : 20;
            pageCount = Math.Max(1, (devices.Count + pageSize - 1) / pageSize);
            pageIndex = Math.Min(Math.Max(pageIndex, 1), pageCount);
            return devices.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// The ids of the listed devices that the request's filter keeps (all of them without a filter).
        /// </summary>
        private List<string> FilteredIds(List<string> ids)
        {
            string did = Request["did"];
            string tabType = Request["tabType"];
            // Only one filter applies, checked in this order: sensor type, then controller did,
            // then tabType.
            if (Request["filterType"] == "Sensor")
            {
                SensorType type;
                int count;
                if (!Enum.TryParse(Request["filterPara"], out type))
                {
                    // A missing or unknown sensor type matches no device, so the list comes out
                    // empty.
                    return new List<string>();
                }
                List<SelectedDevice> supported = client.GetDeviceByOIDList(out count, -1, -1, new List<string>(), type, CommonMethods.UserGroupID) ?? new List<SelectedDevice>();
                return ids.Where(id => supported.Any(s => s._id == id)).ToList();
            }
            if (!string.IsNullOrEmpty(did))
            {
                int count;
                List<ManagedAPInfo> aps = client.GetManagedAPInfos(out count, -1, -1, did, CommonMethods.UserGroupID) ?? new List<ManagedAPInfo>();
                return ids.Where(id => aps.Any(a => a.APId == id)).ToList();
            }
            if (string.IsNullOrEmpty(tabType))
            {
                return ids;
            }
            // Under a tab filter, devices this lookup does not return are dropped; an unknown
            // tabType keeps the rest through the default case.
            List<PermDevice> devices = client.GetPermDevicesByIds(ids) ?? new List<PermDevice>();
            return devices.Where(d =>
            {
                switch (tabType)
                {
                    case "wirelessCtrl":
                        return d.DevL1Class == Constant.DevL1Class_WilCtl;
                    case "standaloneAP":
                        return d.DevL1Class == Constant.DevL1Class_AP && !d.Dependency;
                    case "mgrAP":
                        return d.DevL1Class == Constant.DevL1Class_AP && d.Dependency;
                    case "other":
                        // other means anything that is not a switch, a UniSwt device, a wireless
                        // controller or an AP.
                        return d.DevL1Class != Constant.DevL1Class_Switch && d.DevL1Class != Constant.DevL1Class_UniSwt
                            && d.DevL1Class != Constant.DevL1Class_WilCtl && d.DevL1Class != Constant.DevL1Class_AP;
                    default:
                        return true;
                }
            }).Select(d => d._id).ToList();
        }
    }
}
