/*
 * Serves the customizable dashboard page over AJAX: a per-request handler reads a "method"
 * parameter and hands off to private builders that manage dashboards and widgets or fetch sensor
 * histories through the shared DeviceManagerClient. Every builder returns a finished string,
 * usually hand-built JSON or a comma-separated record, and ProcessRequest writes it once as the
 * response body. The time-series builders share one pattern: parse the requested DataTimeSpan,
 * fetch records, then emit either a chart object or a flat row list, depending on showStyle. A
 * chart object holds series from SetLineData, axis hints from SetXaxisTimePara and bounds from
 * GetMinTime and GetMaxTime. Layout order is stored as RegionPosition lists, written by the two
 * sort savers and read back by GetWidgetList, and most lookups are scoped by the user group id
 * from CommonMethods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;

using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using System.Web.SessionState;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Dashboard
{
    /// <summary>
    /// As an IHttpHandler with IRequiresSessionState, ASP.NET gives each request read/write session
    /// access. The private methods work only from their arguments, the current request and the
    /// client field.
    /// </summary>
    public class CustomizedDash : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Read from DataPool.DevClient when the handler is constructed. Because IsReusable is
        /// false, that happens once per request, and every private method reads and writes through
        /// this one client.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Reads every parameter up front, even ones the chosen method ignores, then routes on the
        /// method value and writes whatever string that branch produced.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // These headers expire the response at once and forbid caching, so repeated polls of
            // the same URL with identical parameters reach the server and get fresh values instead
            // of a cached copy.
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            context.Response.ContentType = "application/json";

            //Get parameter
            string strMethod = string.Format("{0}", context.Request["method"]);
            // Passing each request value through string.Format turns a missing parameter (null)
            // into an empty string, so every downstream method receives non-null text even when
            // the page leaves a field out.
            string strDashName = string.Format("{0}", context.Request["dashName"]);
            string strDashDesc = string.Format("{0}", context.Request["dashDesc"]);
            string strDashId = string.Format("{0}", context.Request["dashId"]);
            string strWdgName = string.Format("{0}", context.Request["wdgName"]);
            string strWdgId = string.Format("{0}", context.Request["wdgId"]);
            string strPara = string.Format("{0}", context.Request["para"]);
            string strDevId = string.Format("{0}", context.Request["devId"]);
            string circleTime = string.Format("{0}", context.Request["circleTime"]);
            string portIndex = string.Format("{0}", context.Request["portIndex"]);
            string ssidName = string.Format("{0}", context.Request["ssidName"]);
            string showStyle = string.Format("{0}", context.Request["showStyle"]);
            string sensorType = string.Format("{0}", context.Request["sensorType"]);
            // The custom sensor id arrives under the name cusSensorId but is passed on as sensorId
            // to both GetCusSensorData and GetSensorMonitor.
            string sensorId = string.Format("{0}", context.Request["cusSensorId"]);
            //
            string resultMsg = "[]";

            // Method names are matched exactly and case-sensitively. An unknown or missing method
            // matches no case, and resultMsg keeps its empty JSON array.
            switch (strMethod)
            {
                case "GetDashboards":
                    resultMsg = GetDashboards();
                    break;
                case "CheckDash":
                    resultMsg = CheckDash(context);
                    break;
                case "CreateDash":
                    resultMsg = CreateDashboard(strDashName, strDashDesc);
                    break;
                case "UpdateDash":
                    resultMsg = UpdateDashboard(strDashId, strDashName, strDashDesc);
                    break;
                case "DelDash":
                    resultMsg = DelDashboard(strDashId);
                    break;
                case "GetWidgets":
                    resultMsg = GetWidgetList(strDashId);
                    break;
                case "CheckWidget":
                    resultMsg = CheckWidget(context);
                    break;
                case "CreateWidget":
                    resultMsg = CreateWidget(strDashId, strWdgName, strPara);
                    break;
                case "UpdWidget":
                    resultMsg = UpdWidget(strWdgId, strWdgName);
                    break;
                case "DelWidget":
                    resultMsg = DelWidget(strWdgId);
                    break;
                case "GetCusSensorData":
                    resultMsg = GetCusSensorData(strDevId, circleTime, showStyle, sensorId);
                    break;
                case "GetPingData":
                    resultMsg = GetPingData(strDevId, circleTime, showStyle);
                    break;
                case "GetMemoryData":
                    resultMsg = GetMemoryData(strDevId, circleTime, showStyle);
                    break;
                case "GetCpuData":
                    resultMsg = GetCpuData(strDevId, circleTime, showStyle);
                    break;
                case "GetPortTraffic":
                    resultMsg = GetPortTraffic(strDevId, portIndex, circleTime, showStyle);
                    break;
                case "GetPortErrorPacket":
                    resultMsg = GetPortErrorPacket(strDevId, portIndex, circleTime, showStyle);
                    break;
                case "GetWirelessTrafficByte":
                    resultMsg = GetWirelessTrafficByte(strDevId, circleTime, showStyle);
                    break;
                case "GetWirelessTrafficPacket":
                    resultMsg = GetWirelessTrafficPacket(strDevId, circleTime, showStyle);
                    break;
                case "GetWirelessErrorPacket":
                    resultMsg = GetWirelessErrorPacket(strDevId, circleTime, showStyle);
                    break;
                case "GetAPStatus":
                    resultMsg = GetAPStatus(strDevId, circleTime, showStyle);
                    break;
                case "GetSSIDClient":
                    resultMsg = GetSSIDClient(strDevId, ssidName, circleTime, showStyle);
                    break;
                case "GetClientCount":
                    resultMsg = GetClientCount(strDevId, circleTime, showStyle);
                    break;
                case "GetProtocolClient":
                    resultMsg = GetProtocolClient(strDevId, circleTime, showStyle);
                    break;
                case "GetAuthenticaClient":
                    resultMsg = GetAuthenticaClient(strDevId, circleTime, showStyle);
                    break;
                case "GetOneDevicePort":
                    resultMsg = GetOneDevicePort(strDevId, sensorType);
                    break;
                case "GetOneDeviceSSID":
                    resultMsg = GetOneDeviceSSID(strDevId);
                    break;
                case "GetWdgInfo":
                    resultMsg = GetWdgInfo(strDevId, sensorType);
                    break;
                case "saveWdgSort":
                    resultMsg = saveWdgSort(strDashId, strPara);
                    break;
                case "saveDashSort":
                    resultMsg = saveDashSort(strPara);
                    break;
                case "GetSensorMonitor":
                    resultMsg = GetSensorMonitor(strDevId, sensorType, sensorId);
                    break;
            }
            // Written exactly once. With Buffer set to true, the whole body is held until the
            // request completes.
            context.Response.Write(resultMsg);
        }

        /// <summary>
        /// Returning false makes ASP.NET build a new handler for every request, so the client field
        /// is read from DataPool again each time.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #region private functions

        /// <summary>
        /// Returns a plain comma-separated triple of device name, IP and refresh cycle rather than
        /// JSON, and the page splits it. Returns "{}" when the sensor type does not parse or no
        /// device is found for devId.
        /// </summary>
        private string GetWdgInfo(string devId, string sensorType)
        {
            var sb = new StringBuilder("");
            string userGroupId = CommonMethods.UserGroupID;
            SensorType type;
            // Enum.TryParse accepts a SensorType member name or a numeric string. Anything else
            // skips both client calls and goes straight to "{}".
            if (Enum.TryParse(sensorType, out type))
            {
                int cycle = client.GetDeviceSensorRefreshCycle(devId, userGroupId, type);
                PermDevice device = client.GetDeviceById(devId);
                if (device != null)
                {
                    // Only the device name is escaped for JSON. The IP and the integer cycle are
                    // written as they are, and no field is quoted.
                    sb.Append(string.Format("{0},{1},{2}", CommonMethods.FormatMsgForJson(device.DeviceName, false), device.IP, cycle));
                    return sb.ToString();
                }
            }
            return "{}";
        }

        /// <summary>
        /// Works like GetWdgInfo but narrowed to one sensor id. The body is just the refresh cycle
        /// as a bare integer, or "{}" when the sensor type does not parse.
        /// </summary>
        private string GetSensorMonitor(string devId, string sensorType, string sensorId)
        {
            var sb = new StringBuilder("");
            string userGroupId = CommonMethods.UserGroupID;
            SensorType type;
            if (Enum.TryParse(sensorType, out type))
            {
                // The four-argument variant limits the refresh-cycle lookup to the given sensorId
                // within this device and user group.
                int cycle = client.GetDeviceSensorRefreshCycle2(devId, userGroupId, type, sensorId);
                sb.Append(string.Format("{0}", cycle));
                return sb.ToString();
            }
            return "{}";
        }
        /// <summary>
        /// 获取Dashboard列表
        /// </summary>
        private string GetDashboards()
        {
            StringBuilder jsonString = new StringBuilder("");

            #region
            string usrGroupId = CommonMethods.UserGroupID;
            List<CustomDash> dashList = new List<CustomDash>();

            // dashList holds whatever the client returns for the current user group. Null and an
            // empty list both end in "{}" rather than an empty array, so the page must handle both
            // shapes.
            dashList = client.GetCustomDashList(usrGroupId);
            if (dashList != null && dashList.Count > 0)
            {
                jsonString.Append("[");
                foreach (CustomDash dash in dashList)
                {
                    jsonString.Append("{");
                    // The id is written unescaped, while name and description pass through
                    // FormatMsgForJson because they hold user-entered text that may contain
                    // quotes.
                    jsonString.Append(string.Format("\"dashId\":\"{0}\",", dash._id));
                    jsonString.Append(string.Format("\"dashName\":\"{0}\",", CommonMethods.FormatMsgForJson(dash.Name, false)));
                    jsonString.Append(string.Format("\"dashDesc\":\"{0}\"", CommonMethods.FormatMsgForJson(dash.Description, false)));
                    jsonString.Append("},");
                }
                // Removes the comma left after the last "}," entry. This works only because the
                // Count > 0 check guarantees at least one element was appended.
                jsonString.Remove(jsonString.Length - 1, 1);
                jsonString.Append("]");
                return jsonString.ToString();
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// 检查Dashboard名称是否重复
        /// </summary>
        private string CheckDash(HttpContext context)
        {
            #region
            // These three inputs are read straight from the request, not from ProcessRequest's
            // parsed set. fieldId is escaped because it is echoed back inside a JSON string.
            string id = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string value = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            string orgName = CommonMethods.UnescapeMsg(context.Request["orgBoardName"]);
            try
            {
                StringBuilder jsonString = new StringBuilder();
                jsonString.Append("{");
                // When the unescaped, trimmed value equals the original name, the name is accepted
                // without a lookup, so a dashboard being edited never collides with itself.
                if (orgName.Equals(value))
                {
                    jsonString.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"true\"]", id, string.Empty));
                }
                else
                {
                    // The third slot is "true" only when no dashboard in the user group already
                    // has that name, otherwise it is an empty string. For example, renaming "Ops"
                    // to "Lab" while a "Lab" exists gives a count of 1 and an empty slot.
                    jsonString.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", id, string.Empty, client.GetCustomDashCountByName(CommonMethods.UserGroupID, value) == 0 ? "true" : string.Empty));
                }
                jsonString.Append("}");
                return jsonString.ToString();
            }
            catch (Exception)
            {
                // Any exception inside the block, including one from the client's count call,
                // returns Constant.EmptyJsonObj instead of a validation array.
                return Constant.EmptyJsonObj;
            }
            #endregion
        }

        /// <summary>
        /// 新增Dashboard
        /// </summary>
        private string CreateDashboard(string name, string desc)
        {
            #region
            // The new dashboard belongs to the caller's user group. Name and description are
            // stored as received, with no trimming or escaping here.
            CustomDash dash = new CustomDash();
            dash.Name = name;
            dash.Description = desc;
            dash.UsrGrpId = CommonMethods.UserGroupID;

            CustomDash result = new CustomDash();
            // The user context goes with the create call. The reply is built from the returned
            // object rather than the input, so it includes the server-assigned _id.
            result = client.CreateDashBoard(dash, CommonMethods.GetUserContext());
            if (result != null)
            {
                // Reply is id, name and description as plain comma-separated text, with name and
                // description JSON-escaped.
                string resultMsg = string.Format("{0},{1},{2}", result._id,
                    CommonMethods.FormatMsgForJson(result.Name, false),
                    CommonMethods.FormatMsgForJson(result.Description, false));
                return resultMsg;
            }
            #endregion
            // A null result from the client gives "{}", which the page must tell apart from the
            // comma-separated success reply.
            return "{}";
        }

        /// <summary>
        /// 修改Dashboard
        /// </summary>
        private string UpdateDashboard(string dashId, string name, string desc)
        {
            #region
            // The client returns a bool. True becomes the literal "Success" and false becomes an
            // empty string, the same convention DelDashboard, UpdWidget and DelWidget follow.
            var retrun = client.UpdateDash(dashId, name, desc, CommonMethods.GetUserContext());
            if (retrun)
                return "Success";
            #endregion
            return "";
        }

        /// <summary>
        /// 删除Dashboard
        /// </summary>
        private string DelDashboard(string dashId)
        {
            #region
            var result = client.DeleteDash(dashId, CommonMethods.GetUserContext());
            if (result)
                return "Success";
            #endregion
            return "";
        }

        /// <summary>
        /// 检查Widget名称是否重复
        /// </summary>
        private string CheckWidget(HttpContext context)
        {
            #region
            string id = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string value = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            string orgName = CommonMethods.UnescapeMsg(context.Request["orgWidgetName"]);
            // Read here under the name "DashId". Widget names are checked for uniqueness only
            // within this one dashboard.
            string dashId = context.Request["DashId"];
            try
            {
                StringBuilder jsonString = new StringBuilder();
                jsonString.Append("{");
                // An unchanged name passes without a lookup, as in CheckDash.
                if (orgName.Equals(value))
                {
                    jsonString.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"true\"]", id, string.Empty));
                }
                else
                {
                    // The test is written the other way round from CheckDash: a count above zero
                    // gives an empty slot and zero gives "true". The outcome for any count is the
                    // same.
                    jsonString.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", id, string.Empty,
                        client.GetWidgetCountByName(dashId, value) > 0 ? string.Empty : "true"));
                }
                jsonString.Append("}");
                return jsonString.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
            #endregion
        }

        /// <summary>
        /// Saves the order of the user's dashboards as one RegionPosition of kind CustomDashTree,
        /// attached to the user group. para is a comma-separated list of dashboard ids in display
        /// order.
        /// </summary>
        private string saveDashSort(string para)
        {
            string retJson = "";
            try
            {
                // Empty entries are dropped, so "d3,,d1" becomes ["d3","d1"], and an empty para
                // gives an empty Regions list.
                List<string> paraArr = para.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                List<RegionPosition> paraDash = new List<RegionPosition>();
                RegionPosition tempRegionPos = new RegionPosition();
                tempRegionPos.Kind = RegionKind.CustomDashTree;
                tempRegionPos.AttachId = CommonMethods.UserGroupID;
                tempRegionPos.Regions = paraArr;
                paraDash.Add(tempRegionPos);

                // The same user group id is passed both inside the region and as an argument. The
                // full ordering is sent on every call, not just the change.
                client.SettingDashPosition(paraDash, RegionKind.CustomDashTree, CommonMethods.UserGroupID);

                retJson = Constant.Success;
            }
            catch (Exception)
            {
                // Any exception, including one from the client call, returns an empty string
                // instead of Constant.Success, so the page can test for the success constant.
                retJson = "";
            }
            return retJson;
        }

        /// <summary>
        /// Saves widget layout for one dashboard. For example, "left:w1,w2ωright:w3" becomes two
        /// RegionPositions with Regions ["left","w1","w2"] and ["right","w3"]. Unlike saveDashSort
        /// there is no try/catch, so a client failure propagates out of ProcessRequest.
        /// </summary>
        private string saveWdgSort(string dashId, string para)
        {
            string retJson = "";

            // 'ω' splits the groups, leaving ',' and ':' free for the two inner split levels.
            List<string> paraArr = para.Split(new char[] { 'ω' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            List<RegionPosition> paraWidget = new List<RegionPosition>();
            foreach (var p in paraArr)
            {
                // RemoveEmptyEntries means a column with no widgets, such as "right:", splits to
                // just ["right"], and the region is still saved with only its name.
                List<string> tempArr1 = p.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                List<string> tempArr2 = new List<string>();
                tempArr2.Add(tempArr1.First());//加入left or right
                if (tempArr1.Count > 1)
                {
                    // The list holds exactly one item at this point, so inserting at index 1
                    // appends the ids after the region name. GetWidgetList relies on the region
                    // name being the first entry.
                    tempArr2.InsertRange(1, tempArr1[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList());//加入widget id
                }

                RegionPosition tempRegionPos = new RegionPosition();
                tempRegionPos.Kind = RegionKind.CustomDash;
                tempRegionPos.AttachId = dashId;
                tempRegionPos.Regions = tempArr2;
                paraWidget.Add(tempRegionPos);
            }

            // All groups go to the client in one call, together with the dashboard id. An empty
            // para sends an empty list.
            client.SettingDashPosition2(paraWidget, RegionKind.CustomDash, dashId);
            retJson = Constant.Success;

            return retJson;
        }

        /// <summary>
        /// 新增Widget
        /// </summary>
        private string CreateWidget(string dashId, string wdgName, string para)
        {
            #region
            Widget wdg = new Widget();
            wdg.DashId = dashId;

            // para lists devId, a WidgetDataType member name, the X and Y positions, and
            // optionally a sensor id and sensor instance name. For "dev7,Kind,0,2", with Kind a
            // valid member name, the widget is placed at X 0 and Y 2 with no sensor fields. At
            // least four entries are needed once the type parses.
            string[] paras = para.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            wdg.Name = wdgName;
            wdg.DevId = paras[0];
            // Sensor fields are read only when five or six entries exist. Because
            // RemoveEmptyEntries drops blanks, an empty field shifts later values left instead of
            // holding its place.
            if (paras.Count() > 4)
            {
                wdg.SensorId = paras[4];
                if (paras.Count() > 5)
                {
                    wdg.SensorInstanceName = paras[5];
                }
            }
            WidgetDataType type;
            // If the type name does not parse, nothing is created and the reply is "{}", even
            // though name, device and sensor fields were already set on the unsaved object.
            if (Enum.TryParse(paras[1], out type))
            {
                wdg.DataKind = type;
                // Convert.ToInt32 throws on a non-numeric position, and no catch surrounds it, so
                // such input ends the request with an error.
                wdg.PositionX = Convert.ToInt32(paras[2]);
                wdg.PositionY = Convert.ToInt32(paras[3]);

                var result = client.CreateWidget(wdg);
                if (result != null)
                {
                    string resultMsg = "";
                    // A non-empty CstKind on the saved widget selects the nine-field reply that
                    // carries the sensor details. Otherwise only id, name, data kind and device id
                    // are returned, in that order.
                    if (!string.IsNullOrEmpty(result.CstKind))
                    {
                        resultMsg = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", result._id, CommonMethods.FormatMsgForJson(result.Name, false),
                        Convert.ToString(result.DataKind), result.DevId, result.SensorId, result.CstKind, result.SensorInstanceName,
                        result.SensorVariableName, result.SensorVariableValue);
                    }
                    else
                    {
                        resultMsg = string.Format("{0},{1},{2},{3}", result._id, CommonMethods.FormatMsgForJson(result.Name, false),
                                                Convert.ToString(result.DataKind), result.DevId);
                    }

                    return resultMsg;
                }
            }
            #endregion
            // Reached when the type name fails to parse or the client returns null for the new
            // widget.
            return "{}";
        }

        /// <summary>
        /// 修改Widget
        /// </summary>
        private string UpdWidget(string widgetId, string widgetName)
        {
            #region
            // Only the widget's name changes. The reply follows the Success-or-empty convention.
            var retrun = client.UpdateWidgetName(widgetId, widgetName);
            if (retrun)
                return "Success";
            #endregion
            return "";
        }

        /// <summary>
        /// 删除Widget
        /// </summary>
        private string DelWidget(string widgetId)
        {
            #region
            // The widget is deleted by its own id alone; no dashboard id is needed.
            var result = client.DeleteWidget(widgetId);
            if (result)
                return "Success";
            #endregion
            return "";
        }

        /// <summary>
        /// 获取Widget列表
        /// </summary>
        private string GetWidgetList(string dashId)
        {
            StringBuilder jsonString = new StringBuilder("");

            #region
            Widget wdg = new Widget();
            List<Widget> wdgList = new List<Widget>();
            // As in GetDashboards, a null or empty widget list produces "{}" rather than an empty
            // array.
            wdgList = client.GetWidgetList(dashId);
            if (wdgList != null && wdgList.Any())
            {
                jsonString.Append("[");
                // Layout is read only when widgets exist. If this dashboard has no stored
                // positions, the reply is "[]" with no widget objects, even though widgets were
                // found.
                var positions = client.GetPositionOfDash2(RegionKind.CustomDash, dashId);
                if (positions != null && positions.Any())
                {
                    // Picks the region whose first entry is "left", matching the shape saveWdgSort
                    // stores. The entries after it are the ids shown in the left column.
                    var pon = positions.Where(r => r.Regions != null && r.Regions.Any() && r.Regions.First().Equals("left"))
                        .FirstOrDefault();
                    var wdgIds = pon.Regions;

                    foreach (Widget w in wdgList)
                    {
                        jsonString.Append("{");
                        // Keys here are written unquoted, in JavaScript object-literal style,
                        // unlike GetDashboards, which quotes its keys.
                        jsonString.Append(string.Format("WdgId:\"{0}\",", w._id));
                        jsonString.Append(string.Format("WdgName:\"{0}\",", CommonMethods.FormatMsgForJson(w.Name, false)));
                        jsonString.Append(string.Format("DataKind:\"{0}\",", Convert.ToString(w.DataKind)));
                        jsonString.Append(string.Format("DevId:\"{0}\",", w.DevId));
                        // Sensor fields are written only for widgets bound to a sensor. A widget
                        // with an empty SensorId has none of these five keys.
                        if (!string.IsNullOrEmpty(w.SensorId))
                        {
                            jsonString.Append(string.Format("SensorId:\"{0}\",", w.SensorId));
                            jsonString.Append(string.Format("SensorInstanceName:\"{0}\",", CommonMethods.FormatMsgForJson(w.SensorInstanceName, false)));
                            jsonString.Append(string.Format("CstKind:\"{0}\",", w.CstKind));
                            jsonString.Append(string.Format("SensorVariableName:\"{0}\",", CommonMethods.FormatMsgForJson(Convert.ToString(w.SensorVariableName), false)));
                            jsonString.Append(string.Format("SensorVariableValue:\"{0}\",", w.SensorVariableValue));
                        }
                        // Membership in the left region's list decides the column. Any widget not
                        // listed there, including one never placed by saveWdgSort, is reported as
                        // right.
                        if (wdgIds.Contains(w._id))
                        {
                            jsonString.Append(string.Format("Position:\"{0}\"", "left"));
                        }
                        else
                        {
                            jsonString.Append(string.Format("Position:\"{0}\"", "right"));
                        }
                        jsonString.Append("},");
                    }
                    // Removes the comma after the last widget object. Every widget adds one, so
                    // the list always ends with a comma here.
                    jsonString.Remove(jsonString.Length - 1, 1);
                }
                jsonString.Append("]");
                return jsonString.ToString();
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Produces the x-axis hints sent with every line chart: interval unit, interval count and
        /// label format. T has no constraint, so ExecTime is read through dynamic at run time, and
        /// any element type passed in must expose an ExecTime DateTime or evaluation fails.
        /// </summary>
        private void SetXaxisTimePara<T>(List<T> resultData, DataTimeSpan span, string circleTime, out string strTimeIntervalType, out int iTimeInterval, out string strTimeformat)
        {
            // circleTime must be the numeric form of the span for int.Parse to succeed here. A
            // non-zero value takes its hints from the length of the fixed window, and zero fits
            // them to the timestamps of the returned records.
            if (int.Parse(circleTime) != 0)
            {
                // span.ToString() yields the member name, such as "D7". SetDashboardAreaLineData
                // maps that name to a TimeSpan, and CommonMethods.SetChartXaxisTime derives the
                // three hints from it.
                CommonMethods.SetChartXaxisTime(SetDashboardAreaLineData(span.ToString()), out strTimeIntervalType, out iTimeInterval, out strTimeformat);
            }
            else
            {
                // A single record has no spread to measure, so the unit is hours and the count is
                // the whole hours between that record and now. A record 5.7 hours old gives 5.
                if (resultData.Count == 1)
                {
                    strTimeIntervalType = "hour";
                    var firstItem = resultData[0];
                    iTimeInterval = (int)((DateTime.Now - ((dynamic)firstItem).ExecTime).TotalHours);
                    strTimeformat = "%y/%m/%d %h:%M";
                }
                else
                {

                    var firstItem = resultData.First();
                    var lastItem = resultData.Last();
                    // The spread is first minus last, so it is positive only when records arrive
                    // newest first. If they arrive oldest first, the value is negative and falls
                    // into the under-5 branch.
                    double timeSpanMinutes = (((dynamic)firstItem).ExecTime - ((dynamic)lastItem).ExecTime).TotalMinutes;
                    // A spread under five minutes gets one-minute ticks.
                    if (timeSpanMinutes < 5)
                    {
                        strTimeIntervalType = "minute";
                        iTimeInterval = 1;
                        strTimeformat = "%y/%m/%d %h:%M";
                    }
                    else
                    {
                        // Dividing the spread by 5 counts five-minute steps, and more than 60
                        // steps switches the axis to hours. For 600 minutes, 600/5 = 120 > 60, so
                        // the unit is hour and the interval is 600/300 = 2.
                        if ((timeSpanMinutes / 5) > 60)
                        {
                            strTimeIntervalType = "hour";
                            iTimeInterval = (int)(timeSpanMinutes / 300);
                            strTimeformat = "%y/%m/%d %h:%M";
                        }
                        else
                        {
                            strTimeIntervalType = "minute";
                            // For 200 minutes, 200/5 = 40 is not above 60, so the unit stays
                            // minute with an interval of 40.
                            iTimeInterval = (int)(timeSpanMinutes / 5);
                            strTimeformat = "%y/%m/%d %h:%M";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chart or table data for a user-defined sensor on one device. Chart mode returns an
        /// object with the series string, axis hints and x-axis bounds, and any other showStyle
        /// returns Time/value rows. A span that does not parse, or no records, gives "{}".
        /// </summary>
        private string GetCusSensorData(string devId, string circleTime, string showStyle, string sensorId)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardSensor> cpuResult = client.GetCustomDashCustomSensor(devId, CommonMethods.UserGroupID, sensorId, span);

                if (cpuResult != null && cpuResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        // X values are milliseconds since the Unix epoch, as strings, computed by
                        // plain DateTime subtraction with no time-zone conversion. A record one
                        // day after the epoch gives "86400000".
                        List<string> timeSpans = (from c in cpuResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                        // Values go into the chart unrounded, unlike CPU and memory, which round
                        // to two decimals.
                        List<double> cpuDatas = (from d in cpuResult select d.SensorValue).ToList();

                        // The series label is the sensor's own name, looked up by id. The built-in
                        // sensors take their label from the localized parameter hash instead.
                        string name = client.GetSensorNameBySensorId(sensorId);

                        SetLineData(name, timeSpans, chartDatas, cpuDatas);


                        jsonString.Append("{");

                        // The serialized series list has every double quote replaced by an
                        // apostrophe so it can sit inside this quoted JSON value. The chart data
                        // therefore travels as a string, not as nested JSON.
                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        // SetXaxisTimePara works from the same records and span used for the
                        // series, so the hints match the plotted data.
                        SetXaxisTimePara(cpuResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        // The x-axis runs from now minus the chosen window to now, both in epoch
                        // milliseconds like the data points. For D1 the two bounds are about
                        // 86,400,000 ms apart.
                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                        jsonString.Append("}");
                    }
                    else
                    {
                        // Table mode writes one object per record, in the order the client
                        // returned them, with the raw sensor value.
                        jsonString.Append("[");
                        foreach (var es in cpuResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            jsonString.Append(string.Format("value:\"{0}\"", es.SensorValue));
                            jsonString.Append("},");
                        }
                        // The Count > 0 check above guarantees at least one "}," to trim.
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Ping response times for one device, using the same chart/table structure as
        /// GetCusSensorData.
        /// </summary>
        private string GetPingData(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardSensor> pingResult = client.GetCustomDashPing(devId, CommonMethods.UserGroupID, span);
                if (pingResult != null && pingResult.Any())
                {
                    // Readings of zero or below are removed before either view is built. If
                    // nothing remains, the reply is "{}", just as when there is no data.
                    pingResult = (from d in pingResult where d.SensorValue > 0 select d).ToList();
                    if (pingResult != null && pingResult.Any())
                    {
                        if (showStyle == "Chart")
                        {
                            List<string> timeSpans = (from c in pingResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                            List<double> pingDatas = (from d in pingResult select d.SensorValue).ToList();

                            // The series label is the localized text stored under "ResponseTime"
                            // for SensorType.Sensor_Ping, in the language read from the cookie.
                            var pingParaHash = client.GetSensorParaHash(SensorType.Sensor_Ping, Preferences.LoadLanguageFromCookie());
                            SetLineData(pingParaHash["ResponseTime"].ToString(), timeSpans, chartDatas, pingDatas);



                            jsonString.Append("{");

                            jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                            string strTimeIntervalType;
                            int iTimeInterval;
                            string strTimeformat;
                            SetXaxisTimePara(pingResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                            jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                            jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                            jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                            jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                            jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                            jsonString.Append("}");
                        }
                        else
                        {
                            jsonString.Append("[");
                            foreach (var es in pingResult)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                                jsonString.Append(string.Format("ResponseTime:\"{0}\"", es.SensorValue));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Memory samples for one device. Chart values are rounded to two decimals, while table
        /// rows keep the raw value.
        /// </summary>
        private string GetMemoryData(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardSensor> memoryResult = client.GetCustomDashMemory(devId, CommonMethods.UserGroupID, span);

                if (memoryResult != null && memoryResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        List<string> timeSpans = (from c in memoryResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                        // Math.Round to 2 decimals keeps the serialized points short. For example,
                        // 41.2371 is plotted as 41.24.
                        List<double> memoryDatas = (from d in memoryResult select System.Math.Round(d.SensorValue, 2)).ToList();

                        // The label comes from the "MemoryFreeReal" entry of the
                        // Sensor_MemoryFreeReal parameters, while the table column is named
                        // MemoryUtilization.
                        var memoryParaHash = client.GetSensorParaHash(SensorType.Sensor_MemoryFreeReal, Preferences.LoadLanguageFromCookie());
                        SetLineData(memoryParaHash["MemoryFreeReal"].ToString(), timeSpans, chartDatas, memoryDatas);



                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(memoryResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                        jsonString.Append("}");
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in memoryResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            jsonString.Append(string.Format("MemoryUtilization:\"{0}\"", es.SensorValue));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// CPU load for one device. It matches GetMemoryData except for the fetch call, the
        /// CPULoadPercent label key and the CPUutilization table column.
        /// </summary>
        private string GetCpuData(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardSensor> cpuResult = client.GetCustomDashCPU(devId, CommonMethods.UserGroupID, span);

                if (cpuResult != null && cpuResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        List<string> timeSpans = (from c in cpuResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                        // Rounded to two decimals like memory, so 12.345 is plotted as 12.34 or
                        // 12.35 according to Math.Round's default midpoint rule.
                        List<double> cpuDatas = (from d in cpuResult select System.Math.Round(d.SensorValue, 2)).ToList();

                        var cpuParaHash = client.GetSensorParaHash(SensorType.Sensor_CPULoadPercent, Preferences.LoadLanguageFromCookie());
                        SetLineData(cpuParaHash["CPULoadPercent"].ToString(), timeSpans, chartDatas, cpuDatas);

                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(cpuResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                        jsonString.Append("}");
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in cpuResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            jsonString.Append(string.Format("CPUutilization:\"{0}\"", es.SensorValue));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Traffic for one port of one device. The port index is checked first, and a non-integer
        /// returns "{}" before the span is parsed.
        /// </summary>
        private string GetPortTraffic(string devId, string portIndex, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            int port;
            // int.TryParse accepts only whole numbers, so values like "3a" or an empty port index
            // are turned away here.
            if (!int.TryParse(portIndex, out port))
            {
                return "{}";
            }

            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardTraffic> portResult = client.GetCustomDashPortTraffic(devId, port, CommonMethods.UserGroupID, span);

                if (portResult != null && portResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        #region
                        List<string> timeSpans = (from c in portResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();

                        int roundIndex = 0;
                        // The unit prefix and the shared roundIndex are chosen once, from the
                        // largest Total in the window, and the prefix is followed by "bps". Both
                        // series are scaled by the same factor, so one unit label fits the whole
                        // chart.
                        string unitStr = string.Format("{0}bps",
                            CommonMethods.GetDynamicTfcUnit((from r in portResult select r.Total).Max(), out roundIndex, true));
                        // RX and TX are multiplied by 8 to turn octet counts into bits before
                        // rounding with the shared roundIndex. 1,250 becomes 10,000 before
                        // rounding.
                        List<double> rxes = (from t in portResult select CommonMethods.GetRoundVal(t.RX * 8, roundIndex, true)).ToList();
                        List<double> txes = (from t in portResult select CommonMethods.GetRoundVal(t.TX * 8, roundIndex, true)).ToList();
                        var portParaHash = client.GetSensorParaHash(SensorType.Sensor_PortTraffic, Preferences.LoadLanguageFromCookie());
                        // Received comes first and transmitted second, labeled with the localized
                        // ifInOctets and ifOutOctets texts, so the received series is always the
                        // first entry in ChartData.
                        SetLineData(portParaHash["ifInOctets"].ToString(), timeSpans, chartDatas, rxes);
                        SetLineData(portParaHash["ifOutOctets"].ToString(), timeSpans, chartDatas, txes);

                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(portResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\",", GetMinTime(span.ToString())));

                        // Only the traffic and packet builders add a unit key, which is why their
                        // xaxisMin line ends with a comma while the other chart builders close
                        // right after it.
                        jsonString.Append(string.Format("\"unit\":\"{0}\"", unitStr));
                        jsonString.Append("}");
                        #endregion
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in portResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            // Table rows format each raw value independently with
                            // GetDynamicTfcValueString, not with the chart's shared roundIndex.
                            jsonString.Append(string.Format("RX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.RX, true)));
                            jsonString.Append(string.Format("TX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.TX, true)));
                            jsonString.Append(string.Format("Total:\"{0}\"", CommonMethods.GetDynamicTfcValueString(es.Total, true)));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();

                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Error packets for one port. The port index and the span must both parse, and they are
        /// checked together in one condition.
        /// </summary>
        private string GetPortErrorPacket(string devId, string portIndex, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            int port;
            // If either parse fails, the whole block is skipped and the reply is "{}".
            if (int.TryParse(portIndex, out port) &&
                Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardTraffic> portResult = client.GetCustomDashPortErrorPacket(devId, port, CommonMethods.UserGroupID, span);

                if (portResult != null && portResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        #region
                        List<string> timeSpans = (from c in portResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();

                        int roundIndex = 0;
                        // The unit suffix is "pps", and RX/TX are not multiplied by 8, because
                        // these values are packet counts, not octets.
                        string unitStr = string.Format("{0}pps",
                            CommonMethods.GetDynamicTfcUnit((from r in portResult select r.Total).Max(), out roundIndex, true));
                        List<double> rxes = (from t in portResult select CommonMethods.GetRoundVal(t.RX, roundIndex, true)).ToList();
                        List<double> txes = (from t in portResult select CommonMethods.GetRoundVal(t.TX, roundIndex, true)).ToList();
                        var paraHash = client.GetSensorParaHash(SensorType.Sensor_ErrorPackets, Preferences.LoadLanguageFromCookie());
                        SetLineData(paraHash["Received"].ToString(), timeSpans, chartDatas, rxes);
                        SetLineData(paraHash["Transmitted"].ToString(), timeSpans, chartDatas, txes);

                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(portResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\",", GetMinTime(span.ToString())));

                        jsonString.Append(string.Format("\"unit\":\"{0}\"", unitStr));
                        jsonString.Append("}");
                        #endregion
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in portResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            // The flag passed to the formatter is false here, where the
                            // byte-traffic tables pass true.
                            jsonString.Append(string.Format("RX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.RX, false)));
                            jsonString.Append(string.Format("TX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.TX, false)));
                            jsonString.Append(string.Format("Total:\"{0}\"", CommonMethods.GetDynamicTfcValueString(es.Total, false)));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();

                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Wireless byte traffic for one device, built like GetPortTraffic but without a port
        /// index.
        /// </summary>
        private string GetWirelessTrafficByte(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardTraffic> wirelessResult = client.GetCustomDashWirelessTrafficByte(devId, CommonMethods.UserGroupID, span);

                if (wirelessResult != null && wirelessResult.Any())
                {
                    // Only the one-day window is re-sorted into ascending ExecTime, and other
                    // windows keep the client's order. The sort runs before timestamps are
                    // extracted, so the chart, the table and SetXaxisTimePara all see the sorted
                    // list.
                    if (span == DataTimeSpan.D1)
                    {
                        wirelessResult = (from t in wirelessResult select t).OrderBy(t => t.ExecTime).ToList();
                    }
                    if (showStyle == "Chart")
                    {
                        #region
                        List<string> timeSpans = (from c in wirelessResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();

                        int roundIndex = 0;
                        string unitStr = string.Format("{0}bps",
                            CommonMethods.GetDynamicTfcUnit((from r in wirelessResult select r.Total).Max(), out roundIndex, true));
                        // Uses the same octets-to-bits multiplication as GetPortTraffic, matching
                        // the "bps" unit chosen above.
                        List<double> rxes = (from t in wirelessResult select CommonMethods.GetRoundVal(t.RX * 8, roundIndex, true)).ToList();
                        List<double> txes = (from t in wirelessResult select CommonMethods.GetRoundVal(t.TX * 8, roundIndex, true)).ToList();
                        var paraHash = client.GetSensorParaHash(SensorType.Sensor_WLANUtilizationBytes, Preferences.LoadLanguageFromCookie());
                        SetLineData(paraHash["Received"].ToString(), timeSpans, chartDatas, rxes);
                        SetLineData(paraHash["Transmitted"].ToString(), timeSpans, chartDatas, txes);

                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(wirelessResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\",", GetMinTime(span.ToString())));

                        jsonString.Append(string.Format("\"unit\":\"{0}\"", unitStr));
                        jsonString.Append("}");
                        #endregion
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in wirelessResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            jsonString.Append(string.Format("RX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.RX, true)));
                            jsonString.Append(string.Format("TX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.TX, true)));
                            jsonString.Append(string.Format("Total:\"{0}\"", CommonMethods.GetDynamicTfcValueString(es.Total, true)));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();

                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Wireless packet counts. It matches GetWirelessTrafficByte except that there is no D1
        /// re-sort and no ×8 conversion, the unit is "pps", and the table formatter gets false.
        /// </summary>
        private string GetWirelessTrafficPacket(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardTraffic> wirelessResult = client.GetCustomDashWirelessTrafficPacket(devId, CommonMethods.UserGroupID, span);
                if (wirelessResult != null && wirelessResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        #region
                        List<string> timeSpans = (from c in wirelessResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();

                        int roundIndex = 0;
                        string unitStr = string.Format("{0}pps",
                            CommonMethods.GetDynamicTfcUnit((from r in wirelessResult select r.Total).Max(), out roundIndex, true));
                        List<double> rxes = (from t in wirelessResult select CommonMethods.GetRoundVal(t.RX, roundIndex, true)).ToList();
                        List<double> txes = (from t in wirelessResult select CommonMethods.GetRoundVal(t.TX, roundIndex, true)).ToList();
                        var paraHash = client.GetSensorParaHash(SensorType.Sensor_WLANUtilizationPackets, Preferences.LoadLanguageFromCookie());
                        SetLineData(paraHash["Received"].ToString(), timeSpans, chartDatas, rxes);
                        SetLineData(paraHash["Transmitted"].ToString(), timeSpans, chartDatas, txes);

                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(wirelessResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\",", GetMinTime(span.ToString())));

                        jsonString.Append(string.Format("\"unit\":\"{0}\"", unitStr));
                        jsonString.Append("}");
                        #endregion
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in wirelessResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            jsonString.Append(string.Format("RX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.RX, false)));
                            jsonString.Append(string.Format("TX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.TX, false)));
                            jsonString.Append(string.Format("Total:\"{0}\"", CommonMethods.GetDynamicTfcValueString(es.Total, false)));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();

                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Wireless error packets, with the same structure as GetWirelessTrafficPacket and labels
        /// from the Sensor_WirelessErrorPackets parameters.
        /// </summary>
        private string GetWirelessErrorPacket(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<DashBoardTraffic> wirelessResult = client.GetCustomDashWirelessErrorPacket(devId, CommonMethods.UserGroupID, span);

                if (wirelessResult != null && wirelessResult.Count > 0)
                {
                    if (showStyle == "Chart")
                    {
                        #region
                        List<string> timeSpans = (from c in wirelessResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();

                        int roundIndex = 0;
                        string unitStr = string.Format("{0}pps",
                            CommonMethods.GetDynamicTfcUnit((from r in wirelessResult select r.Total).Max(), out roundIndex, true));
                        List<double> rxes = (from t in wirelessResult select CommonMethods.GetRoundVal(t.RX, roundIndex, true)).ToList();
                        List<double> txes = (from t in wirelessResult select CommonMethods.GetRoundVal(t.TX, roundIndex, true)).ToList();
                        var paraHash = client.GetSensorParaHash(SensorType.Sensor_WirelessErrorPackets, Preferences.LoadLanguageFromCookie());
                        SetLineData(paraHash["Transmitted"].ToString(), timeSpans, chartDatas, rxes);
                        SetLineData(paraHash["Received"].ToString(), timeSpans, chartDatas, txes);

                        jsonString.Append("{");

                        jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                        string strTimeIntervalType;
                        int iTimeInterval;
                        string strTimeformat;
                        SetXaxisTimePara(wirelessResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                        jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                        jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                        jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                        jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                        jsonString.Append(string.Format("\"xaxisMin\":\"{0}\",", GetMinTime(span.ToString())));

                        jsonString.Append(string.Format("\"unit\":\"{0}\"", unitStr));
                        jsonString.Append("}");
                        #endregion
                    }
                    else
                    {
                        jsonString.Append("[");
                        foreach (var es in wirelessResult)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                            jsonString.Append(string.Format("RX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.RX, false)));
                            jsonString.Append(string.Format("TX:\"{0}\",", CommonMethods.GetDynamicTfcValueString(es.TX, false)));
                            jsonString.Append(string.Format("Total:\"{0}\"", CommonMethods.GetDynamicTfcValueString(es.Total, false)));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");
                    }

                    return jsonString.ToString();

                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Access-point counts (standalone, managed, rogue). A circleTime of exactly "0" returns a
        /// snapshot of label/count pairs, and any other valid span returns the usual time series.
        /// </summary>
        private string GetAPStatus(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<ChartData> chartDatas = new List<ChartData>();
                List<WirelessAccessPointsInfoSensor> apResult = client.GetCustomDashAPStatus(devId, CommonMethods.UserGroupID, span);

                if (apResult != null && apResult.Count > 0)
                {
                    // This is a string comparison on the raw parameter. "00" would parse to the
                    // same span but take the time-series branch.
                    if (circleTime == "0")
                    {
                        // The snapshot uses only the first record. Any further records returned
                        // for this span are ignored.
                        WirelessAccessPointsInfoSensor apInfo = apResult[0];

                        var paraHash = client.GetSensorParaHash(SensorType.Sensor_WirelessAccessPointsInfo, Preferences.LoadLanguageFromCookie());

                        List<string> labels = new List<string>() { paraHash["StandaloneAccessPointsCount"].ToString(), 
                            paraHash["ManagedAccessPointsCount"].ToString(), paraHash["RogueAccessPointsCount"].ToString() };
                        int apSecCount = apInfo.StandaloneAccessPointsCount;
                        int apMagCount = apInfo.ManagedAccessPointsCount;
                        int apRogCount = apInfo.RogueAccessPointsCount;

                        // The sum is used only to decide whether the snapshot chart has anything
                        // to draw.
                        int apSum = apSecCount + apMagCount + apRogCount;

                        List<int> datas = new List<int>() { apSecCount, apMagCount, apRogCount, };
                        int length = datas.Count;

                        if (showStyle == "Chart")
                        {
                            // When all three counts are zero, the reply is the empty array "[]"
                            // instead of a chart of zero-sized slices.
                            if (apSum != 0)
                            {
                                Random rd = new Random();
                                List<string> colors = new List<string>();
                                for (int i = 0; i < length; i++)
                                {
                                    colors.Add(string.Format("RGB({0},{1},{2});", rd.Next(255), rd.Next(255), rd.Next(255)));
                                }
                                // Each label becomes its own single-point series holding [label,
                                // count], the form SetChartData builds for category charts.
                                chartDatas = SetChartData(labels, datas, null);



                                jsonString.Append("[");
                                // The snapshot chart is a one-element array holding the
                                // quote-swapped series string. Unlike the time-series object, it
                                // has no axis hints.
                                jsonString.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));
                                jsonString.Append("]");
                            }
                            else
                            {
                                jsonString.Append("[");
                                jsonString.Append("]");
                            }
                        }
                        else
                        {
                            jsonString.Append("[");
                            // Writes three table rows, one per AP category, each pairing the
                            // localized label with its count.
                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("ApStatus:\"{0}\",", labels[i]));
                                jsonString.Append(string.Format("Count:\"{0}\",", datas[i]));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                    else
                    {
                        if (showStyle == "Chart")
                        {
                            List<string> timeSpans = (from c in apResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                            // The counts are already integers. Converting to double and rounding
                            // to zero decimals only fits them to SetLineData's List<double>.
                            List<double> standaloneAP = (from d in apResult select Math.Round(Convert.ToDouble(d.StandaloneAccessPointsCount), 0)).ToList();
                            List<double> manageAP = (from d in apResult select Math.Round(Convert.ToDouble(d.ManagedAccessPointsCount), 0)).ToList();
                            List<double> rogueAP = (from d in apResult select Math.Round(Convert.ToDouble(d.RogueAccessPointsCount), 0)).ToList();


                            var paraHash = client.GetSensorParaHash(SensorType.Sensor_WirelessAccessPointsInfo, Preferences.LoadLanguageFromCookie());
                            SetLineData(paraHash["StandaloneAccessPointsCount"].ToString(), timeSpans, chartDatas, standaloneAP);
                            SetLineData(paraHash["ManagedAccessPointsCount"].ToString(), timeSpans, chartDatas, manageAP);
                            SetLineData(paraHash["RogueAccessPointsCount"].ToString(), timeSpans, chartDatas, rogueAP);

                            jsonString.Append("{");

                            jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                            string strTimeIntervalType;
                            int iTimeInterval;
                            string strTimeformat;
                            SetXaxisTimePara(apResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                            jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                            jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                            jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                            jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                            jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                            jsonString.Append("}");
                        }
                        else
                        {
                            jsonString.Append("[");
                            foreach (var es in apResult)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                                jsonString.Append(string.Format("Standalone:\"{0}\",", es.StandaloneAccessPointsCount));
                                jsonString.Append(string.Format("Managed:\"{0}\",", es.ManagedAccessPointsCount));
                                jsonString.Append(string.Format("Rogue:\"{0}\"", es.RogueAccessPointsCount));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Client counts per SSID. For circleTime "0" the reply covers every SSID the client
        /// returns, labeled by StaticsKey. Otherwise it is a single Count series over time for the
        /// requested SSID.
        /// </summary>
        private string GetSSIDClient(string devId, string ssidName, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            List<ChartData> chartDatas = new List<ChartData>();
            string name = "";
            // The SSID name is sent only for a time series. The snapshot passes an empty name
            // instead.
            if (circleTime != "0")
            {
                name = ssidName;
            }
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<DashStaticsValue> ssidResult = client.GetCustomDashSSIDName(devId, CommonMethods.UserGroupID, name, span);

                if (ssidResult != null && ssidResult.Count > 0)
                {
                    // Counts are extracted before branching because both the snapshot and the
                    // time-series table read them by position.
                    List<int> datas = (from d in ssidResult select d.StaticsValue).ToList();
                    int length = datas.Count;

                    if (circleTime == "0")
                    {
                        // Snapshot labels are the SSID names from StaticsKey, matched to counts by
                        // index.
                        List<string> labels = (from d in ssidResult select d.StaticsKey).ToList();
                        if (showStyle == "Chart")
                        {
                            // A zero total gives an empty array, as in GetAPStatus.
                            if (datas.Sum() != 0)
                            {
                                Random rd = new Random();
                                List<string> colors = new List<string>();
                                foreach (var item in ssidResult)
                                {
                                    colors.Add(string.Format("RGB({0},{1},{2});", rd.Next(255), rd.Next(255), rd.Next(255)));
                                }
                                chartDatas = SetChartData(labels, datas, null);



                                jsonString.Append("[");
                                jsonString.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));
                                jsonString.Append("]");
                            }
                            else
                            {
                                jsonString.Append("[");
                                jsonString.Append("]");
                            }
                        }
                        else
                        {
                            jsonString.Append("[");
                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("SSID:\"{0}\",", labels[i]));
                                jsonString.Append(string.Format("Count:\"{0}\"", datas[i]));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                    else
                    {
                        if (showStyle == "Chart")
                        {
                            List<string> timeSpans = (from c in ssidResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                            List<double> ssidDatas = (from d in ssidResult select Math.Round(Convert.ToDouble(d.StaticsValue), 0)).ToList();

                            // The series label is the fixed text "Count", not a localized name.
                            SetLineData("Count", timeSpans, chartDatas, ssidDatas);


                            jsonString.Append("{");

                            jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                            string strTimeIntervalType;
                            int iTimeInterval;
                            string strTimeformat;
                            SetXaxisTimePara(ssidResult, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                            jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                            jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                            jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                            jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                            jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                            jsonString.Append("}");
                        }
                        else
                        {
                            jsonString.Append("[");

                            // Timestamps and counts come from the same result list, so index i
                            // pairs them row by row.
                            List<DateTime> timeSpans = (from s in ssidResult select s.ExecTime).ToList();
                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(timeSpans[i], "{0:yyyy-MM-dd HH:mm:ss}")));
                                jsonString.Append(string.Format("Count:\"{0}\"", datas[i]));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Wireless client totals. The "0" snapshot ignores showStyle and returns only ClientCount
        /// objects without timestamps. Other spans follow the chart/table pattern, labeled with the
        /// localized AuthenticatedClientsCount text.
        /// </summary>
        private string GetClientCount(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            List<ChartData> chartDatas = new List<ChartData>();
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<DashStaticsValue> result = client.GetCustomDashClientCount(devId, CommonMethods.UserGroupID, span);
                if (result != null && result.Count > 0)
                {
                    // One ClientCount object is written per record, in the client's order.
                    if (circleTime == "0")
                    {
                        jsonString.Append("[");
                        foreach (var item in result)
                        {
                            jsonString.Append("{");
                            jsonString.Append(string.Format("ClientCount:\"{0}\"", item.StaticsValue));
                            jsonString.Append("},");
                        }
                        jsonString.Remove(jsonString.Length - 1, 1);
                        jsonString.Append("]");

                        return jsonString.ToString();
                    }
                    else
                    {
                        if (showStyle == "Chart")
                        {
                            List<string> timeSpans = (from c in result select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                            List<double> ssidDatas = (from d in result select Math.Round(Convert.ToDouble(d.StaticsValue), 0)).ToList();

                            var paraHash = client.GetSensorParaHash(SensorType.Sensor_WirelessClientsInfo, Preferences.LoadLanguageFromCookie());
                            // The label comes from the Sensor_WirelessClientsInfo parameters under
                            // "AuthenticatedClientsCount".
                            SetLineData(paraHash["AuthenticatedClientsCount"].ToString(), timeSpans, chartDatas, ssidDatas);

                            jsonString.Append("{");

                            jsonString.Append(string.Format("\"ChartData\":\"{0}\",", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));

                            string strTimeIntervalType;
                            int iTimeInterval;
                            string strTimeformat;
                            SetXaxisTimePara(result, span, circleTime, out strTimeIntervalType, out iTimeInterval, out strTimeformat);
                            jsonString.Append(string.Format("\"strTimeIntervalType\":\"{0}\",", strTimeIntervalType));
                            jsonString.Append(string.Format("\"iTimeInterval\":\"{0}\",", iTimeInterval));
                            jsonString.Append(string.Format("\"strTimeformat\":\"{0}\",", strTimeformat));

                            jsonString.Append(string.Format("\"xaxisMax\":\"{0}\",", GetMaxTime()));
                            jsonString.Append(string.Format("\"xaxisMin\":\"{0}\"", GetMinTime(span.ToString())));

                            jsonString.Append("}");
                        }
                        else
                        {
                            jsonString.Append("[");
                            foreach (var es in result)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(es.ExecTime, "{0:yyyy-MM-dd HH:mm:ss}")));
                                jsonString.Append(string.Format("ClientCount:\"{0}\"", es.StaticsValue));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Clients per wireless protocol. Over time, each record is one (time, protocol, count)
        /// triple, which GetTempPtclData turns into a row with one protocol column filled. The
        /// chart then draws one series per protocol.
        /// </summary>
        private string GetProtocolClient(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            List<ChartData> chartDatas = new List<ChartData>();
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<DashStaticsValue> protocalResult = client.GetCustomDashProtocol(devId, CommonMethods.UserGroupID, span);

                if (protocalResult != null && protocalResult.Count > 0)
                {
                    List<int> datas = (from d in protocalResult select d.StaticsValue).ToList();
                    int length = datas.Count;

                    // Snapshot: labels are the protocol keys from the data, and table rows put
                    // them under the key Protocol.
                    if (circleTime == "0")
                    {
                        List<string> labels = (from d in protocalResult select d.StaticsKey).ToList();
                        if (showStyle == "Chart")
                        {
                            if (datas.Sum() != 0)
                            {
                                Random rd = new Random();
                                List<string> colors = new List<string>();
                                foreach (var item in protocalResult)
                                {
                                    colors.Add(string.Format("RGB({0},{1},{2});", rd.Next(255), rd.Next(255), rd.Next(255)));
                                }
                                chartDatas = SetChartData(labels, datas, null);



                                jsonString.Append("[");
                                jsonString.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));
                                jsonString.Append("]");
                            }
                            else
                            {
                                jsonString.Append("[]");
                            }
                        }
                        else
                        {
                            jsonString.Append("[");
                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Protocol:\"{0}\",", labels[i]));
                                jsonString.Append(string.Format("Count:\"{0}\"", datas[i]));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }
                        return jsonString.ToString();
                    }
                    else
                    {
                        // tempPtcls has one entry per record, in the same order, so index i lines
                        // up with protocalResult, timeSpans and datas.
                        var tempPtcls = GetTempPtclData(protocalResult);

                        if (showStyle == "Chart")
                        {
                            // The six series labels are fixed, not taken from the data, and each
                            // list holds that protocol's value at every record. Records (t1,"a",3)
                            // and (t2,"g",5) give a:[3,0] and g:[0,5].
                            Dictionary<string, List<int>> dataHash = new Dictionary<string, List<int>>();
                            dataHash.Add("a", (from p in tempPtcls select p.A).ToList());
                            dataHash.Add("n", (from p in tempPtcls select p.N).ToList());
                            dataHash.Add("g", (from p in tempPtcls select p.G).ToList());
                            dataHash.Add("a/n", (from p in tempPtcls select p.A_N).ToList());
                            dataHash.Add("b/g", (from p in tempPtcls select p.B_G).ToList());
                            dataHash.Add("b/g/n", (from p in tempPtcls select p.B_G_N).ToList());

                            List<string> labels = dataHash.Keys.ToList();
                            List<string> timeSpans = (from c in protocalResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                            List<double> ssidDatas = (from d in protocalResult select Math.Round(Convert.ToDouble(d.StaticsValue), 0)).ToList();

                            int labLen = labels.Count;
                            int spLen = timeSpans.Count;
                            // Series are built here rather than with SetLineData because the
                            // values are ints. There is one ChartData per label, with a point for
                            // every record.
                            for (int lIdx = 0; lIdx < labLen; lIdx++)
                            {
                                ChartData newData = new ChartData();
                                newData.data = new List<string[]>();
                                newData.label = labels[lIdx];

                                for (int sIdx = 0; sIdx < spLen; sIdx++)
                                {
                                    string[] arrData = new string[2];
                                    arrData[0] = timeSpans[sIdx];
                                    arrData[1] = dataHash[labels[lIdx]][sIdx].ToString();
                                    newData.data.Add(arrData);
                                }
                                chartDatas.Add(newData);
                            }

                            // Unlike the other time-series charts, this reply has no axis hints or
                            // bounds: just a one-element array holding the quote-swapped series
                            // string.
                            jsonString.Append("[");
                            jsonString.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));
                            jsonString.Append("]");
                        }
                        else
                        {
                            jsonString.Append("[");

                            // Table rows list all six protocol columns, using the keys an, bg and
                            // bgn for the slash forms.
                            List<DateTime> timeSpans = (from s in protocalResult select s.ExecTime).ToList();

                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(timeSpans[i], "{0:yyyy-MM-dd HH:mm:ss}")));
                                jsonString.Append(string.Format("a:\"{0}\",", tempPtcls[i].A));
                                jsonString.Append(string.Format("an:\"{0}\",", tempPtcls[i].A_N));
                                jsonString.Append(string.Format("bg:\"{0}\",", tempPtcls[i].B_G));
                                jsonString.Append(string.Format("bgn:\"{0}\",", tempPtcls[i].B_G_N));
                                jsonString.Append(string.Format("g:\"{0}\",", tempPtcls[i].G));
                                jsonString.Append(string.Format("n:\"{0}\"", tempPtcls[i].N));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Clients per authentication mode, built like GetProtocolClient: a label/count snapshot
        /// for "0", otherwise per-record rows from GetTempAuthTypeData.
        /// </summary>
        private string GetAuthenticaClient(string devId, string circleTime, string showStyle)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            DataTimeSpan span;
            List<ChartData> chartDatas = new List<ChartData>();
            if (Enum.TryParse<DataTimeSpan>(circleTime, out span))
            {
                List<DashStaticsValue> authResult = client.GetCustomDashAuthMode(devId, CommonMethods.UserGroupID, span);

                if (authResult != null && authResult.Count > 0)
                {
                    List<int> datas = (from d in authResult select d.StaticsValue).ToList();
                    int length = datas.Count;

                    if (circleTime == "0")
                    {
                        List<string> labels = (from d in authResult select d.StaticsKey).ToList();
                        if (showStyle == "Chart")
                        {
                            if (datas.Sum() != 0)
                            {
                                Random rd = new Random();
                                List<string> colors = new List<string>();
                                foreach (var item in authResult)
                                {
                                    colors.Add(string.Format("RGB({0},{1},{2});", rd.Next(255), rd.Next(255), rd.Next(255)));
                                }
                                chartDatas = SetChartData(labels, datas, null);



                                jsonString.Append("[");
                                jsonString.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));
                                jsonString.Append("]");
                            }
                            else
                            {
                                jsonString.Append("[]");
                            }
                        }
                        else
                        {
                            jsonString.Append("[");
                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Type:\"{0}\",", labels[i]));
                                jsonString.Append(string.Format("Count:\"{0}\"", datas[i]));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }
                        return jsonString.ToString();
                    }
                    else
                    {
                        var tempAuthTyps = GetTempAuthTypeData(authResult);

                        if (showStyle == "Chart")
                        {
                            Dictionary<string, List<int>> dataHash = new Dictionary<string, List<int>>();
                            // The Open series is labeled with the localized resource text, while
                            // the other modes use fixed strings.
                            dataHash.Add(Resources.Messages.Customized_Open, (from p in tempAuthTyps select p.Open).ToList());
                            dataHash.Add("WEP", (from p in tempAuthTyps select p.WEP).ToList());
                            dataHash.Add("WPA-P", (from p in tempAuthTyps select p.WPA_P).ToList());
                            dataHash.Add("WPA-E", (from p in tempAuthTyps select p.WPA_E).ToList());
                            dataHash.Add("WPA2-P", (from p in tempAuthTyps select p.WPA2_P).ToList());
                            dataHash.Add("WPA2-E", (from p in tempAuthTyps select p.WPA2_E).ToList());
                            // The "802.1x" series is fed from X8021, which GetTempAuthTypeData
                            // fills when StaticsKey equals "802.1x".
                            dataHash.Add("802.1x", (from p in tempAuthTyps select p.X8021).ToList());

                            List<string> labels = dataHash.Keys.ToList();
                            List<string> timeSpans = (from c in authResult select ((c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();
                            List<double> ssidDatas = (from d in authResult select Math.Round(Convert.ToDouble(d.StaticsValue), 0)).ToList();

                            int labLen = labels.Count;
                            int spLen = timeSpans.Count;
                            for (int lIdx = 0; lIdx < labLen; lIdx++)
                            {
                                ChartData newData = new ChartData();
                                newData.data = new List<string[]>();
                                newData.label = labels[lIdx];

                                for (int sIdx = 0; sIdx < spLen; sIdx++)
                                {
                                    string[] arrData = new string[2];
                                    arrData[0] = timeSpans[sIdx];
                                    arrData[1] = dataHash[labels[lIdx]][sIdx].ToString();
                                    newData.data.Add(arrData);
                                }
                                chartDatas.Add(newData);
                            }

                            jsonString.Append("[");
                            jsonString.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(chartDatas).Replace("\"", "'")));
                            jsonString.Append("]");
                        }
                        else
                        {
                            jsonString.Append("[");

                            List<DateTime> timeSpans = (from s in authResult select s.ExecTime).ToList();

                            for (int i = 0; i < length; i++)
                            {
                                jsonString.Append("{");
                                jsonString.Append(string.Format("Time:\"{0}\",", CommonMethods.GetFormatDateTime(timeSpans[i], "{0:yyyy-MM-dd HH:mm:ss}")));
                                jsonString.Append(string.Format("Open:\"{0}\",", tempAuthTyps[i].Open));
                                jsonString.Append(string.Format("WEP:\"{0}\",", tempAuthTyps[i].WEP));
                                jsonString.Append(string.Format("WPAP:\"{0}\",", tempAuthTyps[i].WPA_P));
                                jsonString.Append(string.Format("WPAE:\"{0}\",", tempAuthTyps[i].WPA_E));
                                jsonString.Append(string.Format("WPA2P:\"{0}\",", tempAuthTyps[i].WPA2_P));
                                jsonString.Append(string.Format("WPA2E:\"{0}\",", tempAuthTyps[i].WPA2_E));
                                // The 802.1x count is written under the key RADIUS in table mode.
                                jsonString.Append(string.Format("RADIUS:\"{0}\"", tempAuthTyps[i].X8021));
                                jsonString.Append("},");
                            }
                            jsonString.Remove(jsonString.Length - 1, 1);
                            jsonString.Append("]");
                        }

                        return jsonString.ToString();
                    }
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Lists the opened ports a device has for the given sensor type, as PortNum/PortName
        /// objects in dictionary key order. A type that does not parse, or no ports, gives "{}".
        /// </summary>
        private string GetOneDevicePort(string devId, string sensorType)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            SensorType type;
            if (Enum.TryParse<SensorType>(sensorType, out type))
            {
                var portDic = client.GetOpenedPortsBySensor(CommonMethods.UserGroupID, devId, type);
                if (portDic != null && portDic.Count > 0)
                {
                    jsonString.Append("[");
                    foreach (var port in portDic.Keys)
                    {
                        jsonString.Append("{");
                        jsonString.Append(string.Format("PortNum:\"{0}\",", port));
                        jsonString.Append(string.Format("PortName:\"{0}\",", portDic[port]));
                        jsonString.Append("},");
                    }
                    // The Count > 0 check guarantees an entry, so trimming the last comma always
                    // removes the one after the final object.
                    jsonString.Remove(jsonString.Length - 1, 1);
                    jsonString.Append("]");
                    return jsonString.ToString();
                }
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Same shape for the device's SSIDs, keyed by SSIDNum. Names are written here without JSON
        /// escaping.
        /// </summary>
        private string GetOneDeviceSSID(string devId)
        {
            StringBuilder jsonString = new StringBuilder();

            #region
            var ssidDic = client.GetDeviceSSID(devId);
            if (ssidDic != null && ssidDic.Count > 0)
            {
                jsonString.Append("[");
                foreach (var port in ssidDic.Keys)
                {
                    jsonString.Append("{");
                    jsonString.Append(string.Format("SSIDNum:\"{0}\",", port));
                    jsonString.Append(string.Format("SSIDName:\"{0}\",", ssidDic[port]));
                    jsonString.Append("},");
                }
                jsonString.Remove(jsonString.Length - 1, 1);
                jsonString.Append("]");
                return jsonString.ToString();
            }
            #endregion
            return "{}";
        }

        /// <summary>
        /// Appends one line series to chartDatas, where each point is [epoch-ms string, value
        /// string]. timeSpans sets the loop length, so coreDatas needs at least as many entries,
        /// and every caller builds both from the same record list.
        /// </summary>
        private void SetLineData(string label, List<string> timeSpans, List<ChartData> chartDatas, List<double> coreDatas)
        {
            int length = timeSpans.Count;

            ChartData newData = new ChartData();
            newData.label = label;
            newData.data = new List<string[]>();

            for (int i = 0; i < length; i++)
            {
                string[] arrData = new string[2];
                arrData[0] = timeSpans[i];
                // double.ToString uses the current culture, so the decimal separator in the points
                // follows the server's culture setting.
                arrData[1] = coreDatas[i].ToString();
                newData.data.Add(arrData);
            }
            chartDatas.Add(newData);
        }

        /// <summary>
        /// Builds category data for snapshot charts: one ChartData per label, each with a single
        /// point [label, value]. Labels and values are matched by index, so datas, and colors when
        /// given, need at least as many entries as labels.
        /// </summary>
        private List<ChartData> SetChartData<T>(List<string> labels, List<T> datas, List<string> colors)
        {
            List<ChartData> chartDatas = new List<ChartData>();
            int length = labels.Count;
            for (int i = 0; i < length; i++)
            {
                ChartData newData = new ChartData();
                newData.data = new List<string[]>();
                newData.label = labels[i];
                // A raw "Open" label from the data is swapped for the localized resource text. The
                // point itself still carries the raw label.
                if (labels[i] == "Open")
                {
                    newData.label = Resources.Messages.Customized_Open;
                }
                if (colors != null)
                {
                    newData.color = colors[i];
                }
                string[] arrData = new string[2];
                arrData[0] = labels[i];
                arrData[1] = datas[i].ToString();
                newData.data.Add(arrData);

                chartDatas.Add(newData);
            }
            return chartDatas;
        }

        /// <summary>
        /// Turns protocol records into one struct per record. props[0] receives ExecTime, and among
        /// the other properties only the one whose name, with "_" turned into "/", equals
        /// StaticsKey ignoring case gets StaticsValue. Key "b/g/n" with value 4 sets B_G_N to 4 and
        /// leaves the rest 0, while null or empty input returns null.
        /// </summary>
        private List<TempProtocalInfo> GetTempPtclData(List<DashStaticsValue> protocalStatics)
        {
            if (protocalStatics != null && protocalStatics.Any())
            {
                var newStaticses = new List<TempProtocalInfo>();

                var props = typeof(TempProtocalInfo).GetProperties();
                var propLength = props.Length;
                foreach (var prot in protocalStatics)
                {
                    TempProtocalInfo tempInfo = new TempProtocalInfo();
                    // The struct is boxed first because SetValue on a value type writes into the
                    // object it receives. Passing tempInfo directly would box a fresh copy on each
                    // call, and the values would be lost.
                    object boxedInfo = tempInfo;
                    props[0].SetValue(boxedInfo, prot.ExecTime, null);
                    for (int i = 1; i < propLength; i++)
                    {
                        // Because the comparison ignores case, "A/N" and "a/n" both fill A_N. A
                        // key that matches no property leaves the row at zero apart from the time.
                        if (string.Compare(props[i].Name.Replace("_", "/"), prot.StaticsKey, true) == 0)
                        {
                            props[i].SetValue(boxedInfo, prot.StaticsValue, null);
                        }
                    }
                    // Unboxing copies the filled values out of the boxed object into the list.
                    newStaticses.Add((TempProtocalInfo)boxedInfo);
                }

                return newStaticses;
            }
            return null;
        }

        /// <summary>
        /// The same conversion for authentication modes, with three matching rules. Names with "_"
        /// match after "_" becomes "-" (WPA2_P matches "WPA2-P"), a name containing "802" matches
        /// only "802.1x", and other names must equal the key exactly. Matching here is
        /// case-sensitive, unlike GetTempPtclData.
        /// </summary>
        private List<TempAuthenticationType> GetTempAuthTypeData(List<DashStaticsValue> authStatics)
        {
            if (authStatics != null && authStatics.Any())
            {
                var newStaticses = new List<TempAuthenticationType>();

                var props = typeof(TempAuthenticationType).GetProperties();
                var propLength = props.Length;
                foreach (var auth in authStatics)
                {
                    TempAuthenticationType tempInfo = new TempAuthenticationType();
                    // Boxed for the same reason as in GetTempPtclData, so every SetValue call
                    // writes into the same copy.
                    object boxedInfo = tempInfo;
                    props[0].SetValue(boxedInfo, auth.ExecTime, null);
                    for (int i = 1; i < propLength; i++)
                    {
                        string propName = props[i].Name;
                        if (propName.Contains("_"))
                        {
                            if (propName.Replace("_", "-").Equals(auth.StaticsKey))
                            {
                                props[i].SetValue(boxedInfo, auth.StaticsValue, null);
                            }
                        }
                        else if (propName.Contains("802"))
                        {
                            // X8021 has no underscore, so it reaches this branch. A C# identifier
                            // cannot hold the dot in "802.1x", so the name is matched by its
                            // digits instead.
                            if (auth.StaticsKey.Equals("802.1x"))
                            {
                                props[i].SetValue(boxedInfo, auth.StaticsValue, null);
                            }
                        }
                        else if (propName.Equals(auth.StaticsKey))
                        {
                            props[i].SetValue(boxedInfo, auth.StaticsValue, null);
                        }
                    }
                    newStaticses.Add((TempAuthenticationType)boxedInfo);
                }

                return newStaticses;
            }
            return null;
        }

        /// <summary>
        /// Lower x-axis bound: now minus the named span, in milliseconds since the Unix epoch. For
        /// "D7" the result is 604,800,000 less than GetMaxTime at the same moment, and month and
        /// year spans follow calendar lengths, so "M1" covers 28 to 31 days.
        /// </summary>
        private double GetMinTime(string timeSpan)
        {
            DateTime nowTime = System.DateTime.Now;
            // An unrecognized name keeps DateTime.MinValue, giving a large negative bound far
            // before any data.
            DateTime timeMin = System.DateTime.MinValue;
            switch (timeSpan)
            {
                case "D1":
                    timeMin = nowTime.AddDays(-1);
                    break;
                case "D7":
                    timeMin = nowTime.AddDays(-7);
                    break;
                case "M1":
                    timeMin = nowTime.AddMonths(-1);
                    break;
                case "M3":
                    timeMin = nowTime.AddMonths(-3);
                    break;
                case "M6":
                    timeMin = nowTime.AddMonths(-6);
                    break;
                case "Y1":
                    timeMin = nowTime.AddYears(-1);
                    break;
            }

            // Uses local time from DateTime.Now against the 1970 epoch with no time-zone shift,
            // the same way the data timestamps are computed.
            return (timeMin - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
        }

        /// <summary>
        /// Upper x-axis bound: the current local time in epoch milliseconds, read anew on every
        /// call.
        /// </summary>
        private double GetMaxTime()
        {
            return (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
        }

        /// <summary>
        /// Window length for SetChartXaxisTime, using the same span names as GetMinTime. "D1" gives
        /// 24 hours, and "M3" gives the calendar length of the last three months.
        /// </summary>
        private TimeSpan SetDashboardAreaLineData(string timeSpan)
        {
            DateTime nowTime = System.DateTime.Now;
            // An unknown name keeps the whole time since DateTime.MinValue, the largest span
            // possible.
            TimeSpan trend = nowTime - System.DateTime.MinValue;
            switch (timeSpan)
            {
                case "D1":
                    trend = nowTime - nowTime.AddDays(-1d);
                    break;
                case "D7":
                    trend = nowTime - nowTime.AddDays(-7d);
                    break;
                case "M1":
                    trend = nowTime - nowTime.AddMonths(-1);
                    break;
                case "M3":
                    trend = nowTime - nowTime.AddMonths(-3);
                    break;
                case "M6":
                    trend = nowTime - nowTime.AddMonths(-6);
                    break;
                case "Y1":
                    trend = nowTime - nowTime.AddYears(-1);
                    break;
            }

            return trend;
        }
        #endregion
        #region TempClass

        /// <summary>
        /// One converted protocol row. GetTempPtclData fills it by reflection, matching A_N, B_G
        /// and B_G_N to data keys written with "/".
        /// </summary>
        private struct TempProtocalInfo
        {
            /// <summary>
            /// Filled from the record's ExecTime by GetTempPtclData through props[0]. The protocol
            /// columns are left at zero unless their key matches.
            /// </summary>
            public DateTime Time { get; set; }
            public int A { get; set; }
            public int N { get; set; }
            public int G { get; set; }
            public int A_N { get; set; }
            public int B_G { get; set; }
            public int B_G_N { get; set; }
        }
        /// <summary>
        /// One converted authentication row, filled by GetTempAuthTypeData, where each underscore
        /// stands for a "-" in the data keys.
        /// </summary>
        private struct TempAuthenticationType
        {
            public DateTime Time { get; set; }
            public int Open { get; set; }
            public int WEP { get; set; }
            public int WPA_P { get; set; }
            public int WPA_E { get; set; }
            public int WPA2_P { get; set; }
            public int WPA2_E { get; set; }
            /// <summary>
            /// Holds the "802.1x" count, which GetTempAuthTypeData matches through the "802" in the
            /// property name.
            /// </summary>
            public int X8021 { get; set; }
        }
        #endregion
    }
}
