/*
 * Drives the dialog for adding a customized dashboard widget. LbtnCreateWdg_Click resets the
 * single-device selector and opens the dialog. When a device is picked, LbtnBindDDlist_Click loads
 * that device's usable sensor types into DownListSensorType and calls GetCircle. GetCircle shows
 * the refresh cycle for the chosen type and the panel that fits it: wireless clients, or the list
 * of HTTP/SNMP instances, which the search control can filter. All steps read the shared state in
 * SingleDeviceSelect.SelectedDevId and DownListSensorType.SelectedValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using Resources;
using System.Data;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Dashboard
{
    public partial class Customized : BasePage
    {
        private SearchHelper search2;

        private DeviceManagerClient client = DataPool.DevClient;
        protected void Page_Load(object sender, EventArgs e)
        {

            // The delegate is set on every request, postbacks included, because the selector calls
            // it to fetch devices. A null reply from the service becomes an empty list, so the
            // selector never gets null.
            SingleDeviceSelect.DevRetrieve = () =>
            {
                var list = client.GetManagedDeviceList(CommonMethods.UserGroupID, SingleDeviceSelect.SingleDevSearch);
                return list ?? new List<InventoryDevice>();
            };

            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_Customized_title;
            }
            // Event subscriptions do not survive between requests, so the handler is attached
            // again on each load.
            SingleDeviceSelect.ClientScript += SingleDeviceSelect_ClientScript;

            // SetAuthorization decides which callback runs. The first one registers a startup
            // script that calls disableAction().
            CommonMethods.SetAuthorization(() => {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "disableAction();", true);
            },
            () => {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "", true);
            });
        }

        void SingleDeviceSelect_ClientScript()
        {
            // Places the device-choice float layer relative to chooseDevDiv once the selector
            // raises its client script event.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "floatlayerPositionAuto('chooseDeviceDialog','chooseDevDiv');", true);
        }

        private void GetCircle()
        {
            string currDevId = SingleDeviceSelect.SelectedDevId;
            string currSenType = DownListSensorType.SelectedValue;
            SensorType sensorType;
            // If the value does not parse, sensorType stays at the enum default, the cycle label
            // keeps its old text, and the panel choice below runs with that default.
            if (Enum.TryParse(currSenType, out sensorType))
            {
                int currCircle = client.GetDeviceSensorRefreshCycle(SingleDeviceSelect.SelectedDevId, CommonMethods.UserGroupID, sensorType);
                // A cycle of 0 means nothing has been applied yet. Otherwise a cycle of 5 shows as
                // "5 " followed by the localized minutes text.
                if (currCircle == 0)
                {
                    lblSensorCycle.Text = Resources.Messages.Customized_NoAppliedYet;
                }
                else
                {
                    lblSensorCycle.Text = currCircle + " " + Resources.Messages.DiscoverAndProbeSetting_mins;
                }
            }

            // Both panels are hidden first, so that at most one of them is shown for the current
            // type.
            PanelCusSensor.Visible = false; //自定义传感器的显示隐藏
            PanelClient.Visible = false;

            if (sensorType == SensorType.Sensor_WirelessClientsInfo)
            {
                
                PanelClient.Visible = true;
                // Resets the SSID list to its first entry whenever the wireless clients type is
                // chosen.
                DDlistSSID.SelectedIndex = 0;
            }
            else if (sensorType == SensorType.Sensor_SNMP || sensorType == SensorType.Sensor_HTTP)
            {
                PanelCusSensor.Visible = true;
                var sensorInstance = client.GetOpenedCustomSensorsFromDevice(SingleDeviceSelect.SelectedDevId, CommonMethods.UserGroupID, sensorType);
                // The instance list is rebound only when the service returns at least one opened
                // instance.
                if (sensorInstance != null && sensorInstance.Any())
                {
                    DlistCusSensor.DataSource = sensorInstance;
                    DlistCusSensor.DataBind();
                }
            }
            // Registers clearSensorInstance() to run in the browser once this postback's response
            // loads.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
             string.Format("clearSensorInstance();",
             Resources.Messages.Customized_createNewWidget), true);
        }

        /// <summary>
        /// 判断customized中的add panel时是否需要继续进行操作
        /// 当传入有效的SensorType时继续进行后续操作
        /// 当传入的是HTTP或SNMP类型的sensor的时候进行判断
        ///     当有公开实例的时候进行继续操作
        ///     当没有公开实例的时候提示重新选择一个传感器
        /// </summary>
        /// <param name="sensorType">目标传感器</param>
        /// <returns></returns>
        private bool IsEffectiveSensor(SensorType sensorType)
        {
            if (sensorType == SensorType.Sensor_HTTP || sensorType == SensorType.Sensor_SNMP)
            {
                var instances = client.GetOpenedCustomSensorsFromDevice(SingleDeviceSelect.SelectedDevId, CommonMethods.UserGroupID, sensorType);
                if (instances != null && instances.Any())
                {
                    return true;
                }
                // A null reply counts the same as an empty one, so the sensor type is left out.
                return false;
            }
            else
            {
                return true;
            }
        }

        protected void LbtnBindDDlist_Click(object sender, EventArgs e)
        {
            var currDevId= SingleDeviceSelect.SelectedDevId;
            var TempDev = client.GetDeviceById(currDevId);
            if (TempDev != null)
            {
                LabChoosedDevName.Text = CommonMethods.ShowNullText(TempDev.DeviceName);
                LabChoosedDevName.ToolTip = CommonMethods.ShowNullText(TempDev.DeviceName);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "$('#sensorCon').show();", true);
            }
            // The dictionary maps each SensorType to its display text in the language read from
            // the cookie.
            var Sensors = client.GetOpenedSensorsFromDevice(SingleDeviceSelect.SelectedDevId, CommonMethods.UserGroupID, Preferences.LoadLanguageFromCookie());

            if (Sensors != null && Sensors.Any())
            {
                PanelNoSensor.Visible = false;
                DownListSensorType.Visible = true;
                PanelHasSensor.Visible = true;
                // Drops Trap and Syslog, plus HTTP/SNMP types with no opened instances; each
                // HTTP/SNMP entry costs one service call. For example, a device offering only HTTP
                // with no instances and Syslog ends up empty and takes the no-sensor branch.
                Sensors = Sensors.Where(s => IsEffectiveSensor(s.Key) && s.Key != SensorType.Sensor_Trap && s.Key != SensorType.Sensor_Syslog).ToDictionary(k=>k.Key,Keys=>Keys.Value);
                if (Sensors != null && Sensors.Any())
                {
                    DownListSensorType.DataSource = Sensors;
                    DownListSensorType.DataTextField = "Value";
                    // The enum key becomes the item value, so SelectedValue is the enum name that
                    // GetCircle and BindSearchSensors parse back with Enum.TryParse.
                    DownListSensorType.DataValueField = "Key";
                    DownListSensorType.DataBind();
                    // Copies the device id into a hidden field so it is posted with the form.
                    HiddenFieldDeviceId.Value = SingleDeviceSelect.SelectedDevId;
                    // After DataBind the first listed type is selected, so the cycle and panels
                    // shown are for that type.
                    GetCircle();
                }
                else
                {
                    PanelNoSensor.Visible = true;
                    DownListSensorType.Visible = false;
                    PanelHasSensor.Visible = false;
                }
            }
            else
            {
                 PanelNoSensor.Visible = true;
                DownListSensorType.Visible = false;
                PanelHasSensor.Visible = false;
                
            }
        }

        
        protected void LbtnCreateWdg_Click(object sender, EventArgs e)
        {
            SingleDeviceSelect.ClearSearch();
            SingleDeviceSelect.BindSingleDevData();
            // The sensor search box and its close button are hidden each time a new widget dialog
            // opens.
            SearchCtrlSensor.SetSearchAndCloseVisibleStatus(false, false);
           
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), 
                string.Format("orgWidgetName='';subWindowShow('createWidget','{0}');",Resources.Messages.Customized_createNewWidget), true);
        }

        

        protected void LBtnReName_Click(object sender, EventArgs e)
        {
            // The script is registered against the rename button, not the page.
            ScriptManager.RegisterStartupScript((LBtnReName as Control), LBtnReName.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("subWindowShow('renameDash','{0}');",Resources.Messages.Customized_EditDashboard), true);
        }

        protected void SearchCtrlSensor_Search(object sender, EventArgs e)
        {
            BindSearchSensors();
        }

        /// <summary>
        /// 根据搜索值搜索sensorInstance列表
        /// </summary>
        private void BindSearchSensors()
        {
            string currSenType = DownListSensorType.SelectedValue;
            SensorType sensorType;
            if (Enum.TryParse(currSenType, out sensorType))
            {
                var instances = client.GetOpenedCustomSensorsFromDevice(SingleDeviceSelect.SelectedDevId, 
                    CommonMethods.UserGroupID, sensorType);
                if (instances != null && instances.Any())
                {
                    
                    var dic = instances;
                    // __EVENTTARGET holds the UniqueID of the control that caused the postback.
                    // Its '$' separators are replaced with '_' so it can be compared with
                    // ClearBtnID, for example "SearchCtrlSensor$btnClear" becomes
                    // "SearchCtrlSensor_btnClear".
                    string targetId = Request.Form[Constant.__EVENTTARGET];
                    
                    if (!string.IsNullOrEmpty(targetId))
                    {
                        targetId = targetId.Replace("$", "_");
                        // A postback from the clear button, or an empty search value, keeps the
                        // full list. Otherwise names are matched by case-insensitive substring, so
                        // "cpu" matches "CPU Load".
                        if (!targetId.Equals(SearchCtrlSensor.ClearBtnID) && !string.IsNullOrEmpty(SearchCtrlSensor.CurrSearchValue))
                            {
                                dic = dic.Where(g=>g.Value.ToUpper().Contains(SearchCtrlSensor.CurrSearchValue.ToUpper())).ToDictionary(k=>k.Key,k=>k.Value);
                            }
                    }
                    DlistCusSensor.DataSource = dic;
                    DlistCusSensor.DataBind();
                }
            }
        }

        protected void DlistCusSensor_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            var item = e.Item;
            // Only data rows carry a DataItem; header, footer and separator items are skipped.
            if (item.ItemType == ListItemType.AlternatingItem
                || item.ItemType == ListItemType.Item)
            {
                // Each item is one entry from the instance dictionary: the key (sensor id) goes
                // into the hidden field and the value is shown as the link text.
                var data = (KeyValuePair<string, string>)item.DataItem;
                var lBtn = item.FindControl("LbtnName") as LinkButton;
                var hidSensorId = item.FindControl("HidSensorId") as HiddenField;
                lBtn.Text = CommonMethods.ShowNullText(data.Value);
                hidSensorId.Value = data.Key;
            }
        }


        protected void DownListSensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetCircle();
            // Changing the type hides the search controls again, since the instance list below now
            // belongs to the new type.
            SearchCtrlSensor.SetSearchAndCloseVisibleStatus(false, false);
        }

        

    }
}
