/*
 * Wraps a DevSelector for choosing the devices, and for port traffic and error packet sensors also
 * the ports, that a sensor profile is applied to. OnLoad sets up the selector on every request
 * with two paging callbacks: one lists devices that match the sensor type, and the other lists
 * only the currently selected IDs. ShowCurrentDevice seeds the selection from the profile's stored
 * relations or from the current selection, then binds. ApplyEventProfile sends the selection to
 * the device manager and clears it. SensorType must be set before OnLoad runs, and a
 * SensorSettingEditControl is expected three Parent levels up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonTools;
using Resources;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Resources = global::Resources.Messages;
    
    
    public partial class SensorSettingDevicesSelectControl : System.Web.UI.UserControl
    {
        public SensorType SensorType { get; set; }

        public GridView GridViewControl
        {
            get
            {
                return DevSelector1.gridview;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            // Runs on every request, passing two flags: whether this is a port sensor, and whether
            // the parent is in any mode other than Add.
            this.DevSelector1.Initialize(true, SelectMode.All, GetCommonDeviceByOidListDataSource,
                                         GetAllDevice,
                                         SensorType == SensorType.Sensor_PortTraffic ||
                                         SensorType == SensorType.Sensor_ErrorPackets,
                                         (this.Parent.Parent.Parent as SensorSettingEditControl).Mode != ModeType.Add);


            // The port column appears only for port traffic and error packet sensors.
            this.DevSelector1.IsShowPortCol = SensorType == SensorType.Sensor_PortTraffic || SensorType == SensorType.Sensor_ErrorPackets;
        }

        public void ShowCurrentDevice(string strProfileId, ModeType mode)
        {
            DevSelector1.ClearSearchValue();
            // The current selection is read first because in Add mode an existing selection
            // switches the view to selected devices only.
            Dictionary<string, List<uint>> dicSelectedDeviceIdAndPortIndex = this.DevSelector1.GetSelectedDeviceIdAndPortIndex();
            List<DeviceManager.DevSensorProfileRelation> selectedItems
                = DataPool.DevClient.GetRelationsByProfileId(strProfileId, CommonMethods.UserGroupID);
            // Edit and View always open on selected devices; Add opens on all devices unless
            // something is already selected.
            if (mode == ModeType.Edit || mode == ModeType.View ||
                (mode == ModeType.Add && (dicSelectedDeviceIdAndPortIndex != null && dicSelectedDeviceIdAndPortIndex.Any())))
            {
                DevSelector1.SelectMode = SelectMode.Selected;
            }
            else
            {
                DevSelector1.SelectMode = SelectMode.All;
            }

            if (selectedItems != null && selectedItems.Any())
            {
                if (SensorType == SensorType.Sensor_PortTraffic || SensorType == SensorType.Sensor_ErrorPackets)
                {
                    // For port sensors, relations whose PortIndex is null or empty are dropped, so
                    // a device with no stored ports is not preselected.
                    selectedItems = (from r in selectedItems where r.PortIndex != null && r.PortIndex.Any() select r).ToList();
                }
                this.DevSelector1.SetSelectedIds(selectedItems);
            }
            else
            {
                // With no stored relations, the selection already held by the selector is applied
                // again.
                List<string> deviceIDs = GetDeviceIDs();
                if (deviceIDs != null && deviceIDs.Any())
                {
                    this.DevSelector1.SetSelectedIds(deviceIDs);
                }
            }
            DevSelector1.BindData();
        }

        public void SetSelectMode(SelectMode mode)
        {
            DevSelector1.SelectMode = mode;
            // Removes every ";new" substring from the hidden value before rebinding under the new
            // mode.
            DevSelector1.CommonSelector.HiddenValue = DevSelector1.HiddenControlValue.Replace(";new", "");
            DevSelector1.BindData();
        }

        public void ApplyEventProfile(string strProfileId)
        {
            Dictionary<string, List<uint>> dicSelectedDeviceIdAndPortIndex = this.DevSelector1.GetSelectedDeviceIdAndPortIndex();

            DataPool.DevClient.ApplyEventProfile(dicSelectedDeviceIdAndPortIndex, CommonMethods.UserGroupID, strProfileId);

            // Clearing after the apply means the next profile starts with nothing selected.
            this.DevSelector1.ClearHiddenValue(); ;
        }

        public void ClearSelectedDevices()
        {
            this.DevSelector1.ClearHiddenValue();
        }

        public void ControlFinishButton()
        {
            if (SensorType == SensorType.Sensor_PortTraffic || SensorType == SensorType.Sensor_ErrorPackets)
            {
                // JavaScriptStringEncode escapes the hidden value so it can sit safely inside the
                // single-quoted script argument.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), "checkPortIsSelected('" + System.Web.HttpUtility.JavaScriptStringEncode(DevSelector1.HiddenControlValue) + "');", true);
            }
        }

        public List<string> GetDeviceIDs()
        {
            Dictionary<string, List<uint>> dicSelectedDeviceIdAndPortIndex = DevSelector1.GetSelectedDeviceIdAndPortIndex();
            // Returns only the device IDs; any port indexes are dropped.
            return (from key in dicSelectedDeviceIdAndPortIndex.Keys select key).ToList();
        }

        private object GetCommonDeviceByOidListDataSource(int pagesize, int pageIndex, out int deviceCount)
        {
            deviceCount = 0;
            // Lists devices for this sensor type, user group and search text with an empty OID
            // list; a null result becomes an empty list so the grid still binds.
            return DataPool.DevClient.GetDeviceByOIDList(out deviceCount, pageIndex, pagesize, new List<string>(),
                                                  this.SensorType, CommonMethods.UserGroupID, this.DevSelector1.search, false)
                   ?? new List<SelectedDevice>();
        }

        private object GetAllDevice(int pageSize, int pageIndex, out int pageCount)
        {
            // The all-devices callback is limited to the IDs the selector currently holds as
            // selected.
            List<string> selectedDevices = this.DevSelector1.GetSelectedIDs();
            return DataPool.DevClient.GetDevicesByIds(out pageCount, pageIndex, pageSize,
                                                    selectedDevices, CommonMethods.UserGroupID, this.DevSelector1.search, false)
                   ?? new List<SelectedDevice>();
        }
    }
}
