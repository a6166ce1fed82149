/*
 * Shows per-device results of custom sensor test tasks in a grid and lets the user rerun the test
 * for a single device. InitView stores the sensor profile and task ids in view state so they
 * survive postbacks, binds the grid from the device manager's test results, and, when task ids are
 * given, registers a startup call to the client-side getTaskResult with those ids and the grid's
 * client id. RowDataBound fills each data row and puts the device id on its GetResult button.
 * RowCommand reruns the test for that device with the stored profile, so InitView must have run on
 * an earlier request.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Linq;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingTesting : System.Web.UI.UserControl
    {
        /// <summary>
        /// Taken from DataPool.DevClient when the control is created; every server call in this
        /// control goes through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Backed by view state so the ids passed to InitView are still there on later postbacks;
        /// the 'as' cast gives null if nothing was stored.
        /// </summary>
        private List<String> TaskIds
        {
            get { return this.ViewState["TaskIds"] as List<String>; }
            set { this.ViewState["TaskIds"] = value; }
        }

        /// <summary>
        /// Read back by RowCommand to rerun a test, so it must stay in view state across postbacks.
        /// </summary>
        private EventProfileInfo SensorProfileInfo
        {
            get { return this.ViewState["Testing_SensorProfileInfo"] as EventProfileInfo; }
            set { this.ViewState["Testing_SensorProfileInfo"] = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Registered on every load, postbacks included, so the header fix is reapplied after
            // each render of the result list.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('divTestResultList');", gvList.ClientID), true);
        }

        public void InitView(EventProfileInfo profileInfo, List<string> devIds, List<string> taskIds)
        {
            TaskIds = taskIds;
            SensorProfileInfo = profileInfo;
            // The grid is bound even when taskIds is null; only the startup script is skipped in
            // that case.
            BindTaskResult();
            if (taskIds != null)
            {
                // Ids are joined with commas, e.g. ["a","b"] becomes getTaskResult('a,b', '<grid
                // client id>').
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("getTaskResult('{0}', '{1}');", string.Join(",", taskIds.ToArray()), gvList.ClientID), true);
            }
        }

        private void BindTaskResult()
        {
            bool isTimeOut = false;
            List<CustomSensorView> result = client.GetCustomSensorTestResult(out isTimeOut,TaskIds);
            // A null result becomes an empty list so DataBind still runs and the grid shows no
            // rows.
            if (result == null)
            {
                result = new List<CustomSensorView>();
            }

            gvList.DataSource = result;
            gvList.DataBind();
        }
        private void ControlResult(LinkButton lbtnGetResult, string strResult, Label lblTaskResult)
        {
            if (strResult == Resources.Messages.FirmwareUpgradeResult_Timeout || strResult == Resources.Messages.Global_Severity_Error)
            {
                lbtnGetResult.Attributes.CssStyle.Add("display", "inline-block");
                lblTaskResult.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbtnGetResult.Attributes.CssStyle.Add("display", "none");
            }
        }
        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows are filled; header, footer and pager rows pass through untouched.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CustomSensorView cs = (e.Row.DataItem as CustomSensorView);
                Image imgRun = (Image)e.Row.FindControl("imgRunStatus");
                CommonMethods.SetDevRunImgStatus(imgRun, cs.DeviceStatus);

                HiddenField hfDevId = (HiddenField)e.Row.FindControl("hfDeviceID");
                hfDevId.Value = cs.Device._id;
                HyperLink lnkInfo = (HyperLink)e.Row.FindControl("LinkToDevInfo");
                HyperLink lnkWeb = (HyperLink)e.Row.FindControl("LinkToDevWeb");
                CommonMethods.SetIPAndNameLinkStatus(lnkWeb, lnkInfo,cs.Device.DeviceName, cs.Device.IP, cs.Device._id,true,false,true,true);

                Label lblMAC=(Label)e.Row.FindControl("lblMac");                
                // A null MAC shows the Global_NullText resource instead of an empty cell.
                lblMAC.Text = cs.Device.MAC == null ? Resources.Messages.Global_NullText : cs.Device.MAC;

                LinkButton lbtnGetResult = (LinkButton)e.Row.FindControl("lbtnGetResult");
                // The device id travels as the command argument, which is how RowCommand knows
                // which device to retest.
                lbtnGetResult.CommandArgument = cs.Device._id;
            }
        }

        protected void gvList_PreRender(object sender, EventArgs e)
        {
            if (gvList.HeaderRow != null)
            {
                // Makes ASP.NET render the header row inside a thead element instead of as an
                // ordinary row.
                gvList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }



        protected void gvList_RowCommand(object sender, GridViewCommandEventArgs e)
        {         
            switch (e.CommandName)
            {
                case "GetResult":
                    {
                        LinkButton lbtn = e.CommandSource as LinkButton;
                        string devId = e.CommandArgument.ToString();
                        // Retests only the clicked device, using the stored profile and the
                        // current user group and user context, and returns the new task ids.
                        List<string> ids = client.TestCustomSensor(SensorProfileInfo, new List<string>() { devId }, CommonMethods.UserGroupID, CommonMethods.GetUserContext());
                        // Registering on the clicked button rather than the page lets the script
                        // be sent when the button's UpdatePanel is refreshed in a partial
                        // postback.
                        ScriptManager.RegisterStartupScript(lbtn, lbtn.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("getTaskResult('{0}', '{1}');", string.Join(",", ids.ToArray()), gvList.ClientID), true);
                        break;
                    }
            }
        }
    }
}
