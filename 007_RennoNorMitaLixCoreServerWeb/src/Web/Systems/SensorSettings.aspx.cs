/*
 * Runs the sensor settings page. It shows a left-hand list of sensor types grouped into system and
 * customized sensors, details for the selected type, a paged list of that type's profiles, and an
 * overlay listing the devices a chosen profile is applied to. The selected type lives in view
 * state so it survives postbacks. It is seeded on the first request from the SensorType query
 * parameter or a default, and a click on a type link changes it and refreshes the labels, the
 * supported-device count and the child controls. Both paged lists fetch data through Retrieve
 * callbacks wired on every load, which query the device manager client with the current type, user
 * group and search state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Master;
using YYControls;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class SensorSettings : BasePage
    {
        DeviceManagerClient client = DataPool.DevClient;
        SearchHelper search = null;
        /// <summary>
        /// Missing view state, as on a first request before InitView assigns it, reads as
        /// SensorType.Null.
        /// </summary>
        private SensorType SensorType
        {
            get
            {
                if (ViewState["SensorType"] != null)
                    return (SensorType)ViewState["SensorType"];
                return SensorType.Null;
            }
            set { ViewState["SensorType"] = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string eventTarget = Request.Form[Constant.__EVENTTARGET];

            // InitView runs first so that SensorType is already set when the rest of OnLoad pushes
            // it into child controls and scripts.
            InitView();

            // Both callbacks are assigned during Load, before postback event handlers run, because
            // those handlers rebind through the pagers.
            SensorProfileListControl1.Retrieve = new CommonPager.RetrieveDelegate(GetSensorProfileBySensorType);
            List<string> noExactConditionList = new List<string>() { "Name", "IP" };
            // Name and IP are searched by partial match; search is passed by ref, so the helper
            // can assign it.
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchControl1, gvApplyDevicesList, noExactConditionList);
            CommonPager1.Retrieve = new CommonPager.RetrieveDelegate(GetDeviceApplyedProfile);
            CommonPager1.Target = gvApplyDevicesList;
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_SensorSettings_title;
                this.Master.PageTitle = Resources.Messages.SensorSetting;
            }
            // Marks the current type's link as selected on every request, including postbacks
            // raised by other parts of the page.
            CommonMethods.SelectState(dlSensorType, SensorType.ToString(), "lbtnName");
            CommonMethods.SetAuthorization(delegate()
            {
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "pageAccessChecked();", true);
            });
            SensorProfileListControl1.EditControl = SensorSettingEdit1;
            SensorSettingEdit1.SensorType = SensorType;
            // The type is written by its enum name, for example SetSensorType('Sensor_Trap').
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("leftBarControl('conLeft','conRight',$('#leftBarConBtn a')[0],'1');SetSensorType('{0}');fixGridHeader('divApplyDevices');", SensorType), true);
        }

        private void InitView()
        {
            if (!IsPostBack)
            {
                InitSensorTypeList();
                if (dlSensorType.Items.Count > 0)
                {
                    // Enum.Parse throws ArgumentException for a query value that is not a
                    // SensorType name, and matching is case-sensitive.
                    if (Request["SensorType"] != null)
                        SensorType = (SensorType)Enum.Parse(typeof(SensorType), Request["SensorType"]);
                    else
                        SensorType = (SensorType)Enum.Parse(typeof(SensorType), Enum.GetNames(typeof(SensorType))[1]);
                    // The label receives the localized type name for the language stored in the
                    // cookie.
                    SetSensorInfoBySensorType(DataPool.DevClient.GetSensorTypeName(SensorType, Preferences.LoadLanguageFromCookie()));
                }
                SensorProfileListControl1.SensorType = SensorType;
            }
        }

        private void InitSensorTypeList()
        {
            // Flattens the two groups into one list for the DataList. Each group adds a header
            // entry keyed KEY+0, KEY+1 and so on, with the group title as its value, and then one
            // entry per sensor keyed by enum name. Each enum name lands in at most one group, so
            // keys do not collide. dlSensorType_ItemDataBound later tells headers from sensors by
            // the KEY+ prefix.
            Dictionary<string, string> datasource = new Dictionary<string, string>();
            Dictionary<string, Dictionary<string, string>> dictSensr = GetSensorTypeDic();
            int i = 0;
            foreach (var type in dictSensr)
            {
                //添加SensorType归类 用来摆放layout
                datasource.Add(string.Format("KEY+{0}", i), type.Key);
                i++;
                foreach (var item in type.Value)
                {
                    datasource.Add(item.Key, item.Value);
                }
            }
            dlSensorType.DataSource = datasource;
            dlSensorType.DataBind();
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("listItmeDrag(null,null,true);"), true);
        }

        private Dictionary<string, Dictionary<string, string>> GetSensorTypeDic()
        {
            Dictionary<string, Dictionary<string, string>> dictSensr = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> dictBuildInSensr = new Dictionary<string, string>();
            Dictionary<string, string> dictCustomizedSensor = new Dictionary<string, string>();
            // HTTP and SNMP go to the customized group and Null is dropped; every other name goes
            // to the system group, each mapped to its localized display name.
            foreach (string item in Enum.GetNames(typeof(SensorType)))
            {
                if (item == SensorType.Sensor_HTTP.ToString() || item == SensorType.Sensor_SNMP.ToString())
                {
                    dictCustomizedSensor.Add(item, DataPool.DevClient.GetSensorTypeName((SensorType)Enum.Parse(typeof(SensorType), item), Preferences.LoadLanguageFromCookie()));
                }
                else if (item != SensorType.Null.ToString()) //把Null去掉
                {
                    dictBuildInSensr.Add(item, DataPool.DevClient.GetSensorTypeName((SensorType)Enum.Parse(typeof(SensorType), item), Preferences.LoadLanguageFromCookie()));
                }
            }
            // The system group is added before the customized group.
            dictSensr.Add(Resources.Messages.SensorSetting_SystemSensor, dictBuildInSensr);
            dictSensr.Add(Resources.Messages.SensorSetting_CustomizedSensor, dictCustomizedSensor);
            return dictSensr;
        }

        /// <summary>
        /// The pager passes size before index, but the client call takes index before size; the
        /// total count comes back through deviceCount.
        /// </summary>
        private object GetSensorProfileBySensorType(int pagesize, int pageIndex, out int deviceCount)
        {
            List<EventProfileView> result = DataPool.DevClient.GetEventProfileBySensorType(out deviceCount, pageIndex, pagesize, SensorType,
                                                                                 CommonMethods.UserGroupID, SensorProfileListControl1.search);

            return result;
        }

        private void SetSensorInfoBySensorType(string strName)
        {
            Dictionary<object, object> dictPara;
            lblSensorType.Text = strName;
            dictPara = DataPool.DevClient.GetSensorParaHash(SensorType, Preferences.LoadLanguageFromCookie());
            // With no parameter hash, the label shows the generic customized-parameter text;
            // otherwise the parameter names are joined, so values "Host" and "Port" give "Host,
            // Port".
            lblParamter.Text = dictPara == null ? Resources.Messages.SensorSetting_CustomizedParam : string.Join(", ", dictPara.Values.ToArray());
            lblDescription.Text = DataPool.DevClient.GetSensorTypeDescription(SensorType, Preferences.LoadLanguageFromCookie());

            SetSupportDevicesCount();
        }

        private void SetSupportDevicesCount()
        {
            int noused = 0;
            // The call passes an empty OID list and -1 for both paging arguments; only the number
            // of returned devices is used, and a null result counts as zero.
            List<SelectedDevice> devices = DataPool.DevClient.GetDeviceByOIDList(out noused, -1, -1, new List<string>(), SensorType,
                                                                                 CommonMethods.UserGroupID) ?? new List<SelectedDevice>();
            hlSupportedDevices.Text = devices.Count.ToString();
            // With zero devices the link is disabled and cleared; otherwise it opens the monitor
            // device view filtered by this sensor, for example
            // ...?filterType=Sensor&filterPara=Sensor_Syslog.
            if (devices.Count == 0)
            {
                CommonMethods.DisabledLink(hlSupportedDevices);
                hlSupportedDevices.NavigateUrl = string.Empty;
                hlSupportedDevices.ToolTip = string.Empty;
            }
            else
            {
                hlSupportedDevices.NavigateUrl = string.Format("{0}?filterType={1}&filterPara={2}",
                                                               CommonMethods.GetNavigateUrl(
                                                                   Constant.Monitor,
                                                                   Constant.Monitor_DevView),
                                                               "Sensor", SensorType);
                hlSupportedDevices.ToolTip = Resources.Messages.Global_Link_InventoryList;
                hlSupportedDevices.Font.Underline = true;
                hlSupportedDevices.Style.Add("color", "#2786ef");
                hlSupportedDevices.Style.Add("cursor", "pointer");
                hlSupportedDevices.Style.Add("text-decoration", "underline");
            }
            imgHelp.Visible = true;
            // The help icon and its tooltip appear only for Trap and Syslog sensors and are hidden
            // for every other type.
            switch (SensorType)
            {
                case SensorType.Sensor_Trap:
                    imgHelp.ToolTip = Resources.Messages.SensorSettings_Trap_SupportedDev_tooltip;
                    break;
                case SensorType.Sensor_Syslog:
                    imgHelp.ToolTip = Resources.Messages.SensorSettings_Syslog_SupportedDev_tooltip;
                    break;
                default:
                    imgHelp.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// hfSelectProfileId holds comma-separated values; the first is passed as the profile id,
        /// and btnShowApplyDevicesList_Click uses the second.
        /// </summary>
        private object GetDeviceApplyedProfile(int pagesize, int pageIndex, out int deviceCount)
        {
            int postEventType;
            IList<SimpleDevice> devices = DataPool.DevClient.GetDeviceApplyedProfile(out deviceCount,out postEventType, pageIndex, pagesize,
                hfSelectProfileId.Value.Split(',')[0], CommonMethods.UserGroupID, search);
            // The extra out value is kept in count, which btnShowApplyDevicesList_Click passes to
            // the overlay script.
            count = postEventType;
            return devices;
        }

        protected void dlSensorType_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem item = e.Item;

            if (item.ItemType == ListItemType.AlternatingItem || item.ItemType == ListItemType.Item)
            {
                HtmlGenericControl itemStatic = item.FindControl("itemStatic") as HtmlGenericControl;
                HtmlGenericControl itemMoved = item.FindControl("itemMoved") as HtmlGenericControl;
                // DataItem is a KeyValuePair whose ToString is "[key, value]", so header entries
                // built by InitSensorTypeList contain KEY+ and show itemStatic, while sensor
                // entries show itemMoved.
                itemStatic.Visible = item.DataItem.ToString().Contains("KEY+");
                itemMoved.Visible = !itemStatic.Visible;
            }
        }

        protected void lbtnName_Click(object sender, EventArgs e)
        {
            LinkButton lbtn = sender as LinkButton;
            // CommandArgument must be a SensorType name or Enum.Parse throws; the new value goes
            // to view state before the dependent labels and controls are updated.
            SensorType = (SensorType)Enum.Parse(typeof(SensorType), lbtn.CommandArgument);

            SetSensorInfoBySensorType(lbtn.Text);
            SensorProfileListControl1.SensorType = SensorType;
            SensorSettingEdit1.SensorType = SensorType;
            // Rebinds the profile list for the new type with no search box, pager or overlay grid
            // passed.
            SensorProfileListControl1.BindCommonPager(true, true, null, null, ref SensorProfileListControl1.search, null, false);
            CommonMethods.SelectState(dlSensorType, SensorType.ToString(), "lbtnName");
            // Reruns the list-drag script, as InitSensorTypeList does on the first request, and
            // passes the new type name to the page script.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("listItmeDrag(null,null,true);SetSensorType('{0}');", SensorType), true);
        }
        #region Cover Layer Apply Device

        protected void btnShowApplyDevicesList_Click(object sender, EventArgs e)
        {
            //如果GridView可见则刷新数据
            if (gvApplyDevicesList.Visible)
            {
                // search is reset so that the overlay grid reloads with no filter conditions.
                search = null;
                SensorProfileListControl1.BindCommonPager(true, true, SearchControl1, CommonPager1, ref search, gvApplyDevicesList, false);
            }
            ScriptManager.RegisterStartupScript(UpdatePanel3, UpdatePanel3.GetType(),
                CommonMethods.GetUniqueScriptName(),
                string.Format("showAppliyDeviceDiv($(document.getElementById('{0}')),{1});", HttpUtility.JavaScriptStringEncode(hfSelectProfileId.Value.Split(',')[1]),count), true );
        }
        /// <summary>
        /// count starts at 0 on each request and changes only if GetDeviceApplyedProfile runs
        /// during that request.
        /// </summary>
        int count = 0;
        protected void gvApplyDevicesList_PreRender(object sender, EventArgs e)
        {
            //save datagrid headerrow render,
            if (gvApplyDevicesList.HeaderRow != null)
                gvApplyDevicesList.HeaderRow.TableSection = TableRowSection.TableHeader;
        }


        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            // Unlike the overlay button, this rebinds the overlay grid with the current search
            // object instead of resetting it.
            SensorProfileListControl1.BindCommonPager(true, false, SearchControl1, CommonPager1, ref search, gvApplyDevicesList, false);
        }
        protected void gvApplyDevicesList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows are handled: each is bound to a SimpleDevice, whose run status sets
            // the status icon and whose name, IP, id and flags build the two links.
            switch (e.Row.RowType)
            {
                case DataControlRowType.DataRow:
                    SimpleDevice d = e.Row.DataItem as SimpleDevice;
                    Image statusImage = e.Row.FindControl("imgStatus") as Image;
                    HyperLink hlDeviceName = e.Row.FindControl("hlDeviceName") as HyperLink;
                    HyperLink hlIP = e.Row.FindControl("hlIP") as HyperLink;
                    CommonMethods.SetDevRunImgStatus(statusImage, d.RunStatus);
                    CommonMethods.SetIPAndNameLinkStatus(hlIP, hlDeviceName, d.Name, d.IP, d._id, d.Identify, d.Dependency, d.Managed, true);
                    break;
            }
        }
        #endregion
    }
}
