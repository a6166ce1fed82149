/*
 * Serves dashboard data to browser polling calls as hand-built JSON text. The "method" request
 * parameter picks one branch: real-time CPU, RAM or traffic series, device online/offline counts,
 * event statistics, or saving and loading the dashboard portlet layout. Every branch reads from
 * the shared device manager client and scopes its query by CommonMethods.UserGroupID, except the
 * real-time series, which is keyed by a MAC address. Each branch catches its own exceptions and
 * writes a fixed fallback string. Chart payloads are embedded with single quotes so they fit
 * inside a double-quoted JSON string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Dashboard
{
    /// <summary>
    /// 即時資料旳泛型處理常式。
    /// </summary>
    public class RealDash : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Taken from DataPool.DevClient when the handler is constructed; since IsReusable returns
        /// false, each request builds a new handler and reads the pool again.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// 即時資訊的處理handler
        /// </summary>
        /// <param name="context">HttpContext</param>
        public void ProcessRequest(HttpContext context)
        {
            // Setting Expires to -1, ExpiresAbsolute to now and CacheControl to no-cache keeps
            // browsers and proxies from reusing an earlier response, so every poll gets current
            // values.
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = System.DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            context.Response.ContentType = "text/plain";
            // The checks below are separate ifs, not else-ifs, but the method names are distinct,
            // so at most one branch runs; an unrecognised name writes an empty body.
            string _methodName = context.Request["method"];
            string jsonResult = string.Empty;
            if (_methodName.Equals("realData"))            {
                jsonResult = GetRealData(context);
            }
            if (_methodName.Equals("devStatusData"))
            {
                jsonResult = GetDevStatusData();
            }          
            if (_methodName.Equals("eventData"))
            {
                jsonResult = GetEventData(context);
            }
            if (_methodName.Equals("saveDashSort"))
            {
                try
                {
                    // Enum.Parse throws on a missing or unknown dashType; the catch below then
                    // answers with an empty string instead of "success".
                    string _type = context.Request["dashType"];
                    RegionKind _dashType = (RegionKind)Enum.Parse(typeof(RegionKind), _type);
                    string _plist = context.Request["para"];
                    // The "para" value lists regions separated by 'ω', each written as
                    // "regionNo:item1,item2". For example, "left:p1,p2ωright" becomes Regions
                    // ["left","p1","p2"] and ["right"]. Empty entries are dropped, so a trailing
                    // 'ω' or a bare "r3:" adds no blank items.
                    List<string> _siteStr = _plist.Split(new char[] { 'ω' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    List<RegionPosition> _regList = new List<RegionPosition>();
                    foreach (string reg in _siteStr)
                    {
                        List<string> _arr = reg.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                        List<string> _region = new List<string>();
                        // The region number always stays at index 0, which the read side in
                        // getDashPortlets relies on. A segment made only of colons leaves _arr
                        // empty, so First throws and the whole save answers empty.
                        _region.Add(_arr.First());
                        if (_arr.Count > 1)
                        {
                            // Inserting at index 1 is the same as appending after the region
                            // number, because _region holds exactly one element here.
                            _region.InsertRange(1, _arr[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>());
                        }
                        RegionPosition _regionPost = new RegionPosition();
                        _regionPost.Kind = _dashType;
                        _regionPost.AttachId = CommonMethods.UserGroupID;
                        _regionPost.Regions = _region;
                        _regList.Add(_regionPost);
                    }
                    // The whole layout for this kind and user group goes to the client in one
                    // call, after every segment has parsed.
                    client.SettingDashPosition(_regList, _dashType, CommonMethods.UserGroupID);
                    jsonResult = "success";
                }
                catch (Exception)
                {
                    jsonResult = "";
                }
            }
            if (_methodName.Equals("getDashPortlets"))
            {
                try
                {
                    string _type = context.Request["dashType"];
                    RegionKind _dashType = (RegionKind)Enum.Parse(typeof(RegionKind), _type);
                    // Rebuilds the layout as an object that maps each region number to an array of
                    // its items. For example, Regions ["left","p1","p2"] becomes
                    // "left":["p1","p2"], and ["right"] becomes "right":[].
                    List<RegionPosition> _positionsOfDash = client.GetPositionsOfDash(_dashType, CommonMethods.UserGroupID);
                    StringBuilder _sb = new StringBuilder();
                    _sb.Append("{");
                    if (_positionsOfDash != null && _positionsOfDash.Any())
                    {
                        foreach (RegionPosition regPos in _positionsOfDash)
                        {
                            List<string> regList = regPos.Regions;
                            if (regList != null && regList.Any())
                            {
                                string regNo = regList.First();
                                // Remove deletes the first occurrence of regNo, which is the
                                // element just read, so only the items remain. This changes the
                                // list object that the client returned.
                                regList.Remove(regNo);
                                _sb.Append(string.Format("\"{0}\":", HttpUtility.JavaScriptStringEncode(regNo)));
                                _sb.Append("[");
                                if (regList.Any())
                                {
                                    foreach (string i in regList)
                                    {
                                        _sb.Append(string.Format("\"{0}\"", HttpUtility.JavaScriptStringEncode(i)));
                                        _sb.Append(",");
                                    }
                                    // Drops the comma left after the last quoted item.
                                    _sb.Remove(_sb.Length - 1, 1);
                                }
                                _sb.Append("],");
                            }
                        }
                        // Drops the comma after the final region's "],".
                        _sb.Remove(_sb.Length - 1, 1);
                    }
                    _sb.Append("}");
                    jsonResult = _sb.ToString();
                }
                catch (Exception)
                {
                    // On failure this branch answers with an empty array, even though success
                    // yields an object.
                    jsonResult = "[]";
                }
            }          
            context.Response.Write(jsonResult);
        }
        private string GetEventData(HttpContext context)
        {
            // Only the exact strings "wireless" and "grid" switch these flags; any other or
            // missing value means general events shown as a pie.
            bool isWireless = context.Request["wireless"] == "wireless";
            bool showIsGrid = context.Request["showType"] == "grid";
            try
            {
                StringBuilder _sbEvent = new StringBuilder();
                _sbEvent.Append("{");
                // Only the first statistics record from the real-time (RT) query is used. An empty
                // or null list yields "{}".
                List<EventStatics> _eventList = isWireless ? client.GetWirelessEvent(CommonMethods.UserGroupID, DataTimeSpan.RT)
                    : client.GetGeneralEvent(CommonMethods.UserGroupID, DataTimeSpan.RT);
                if (_eventList != null && _eventList.Any())
                {
                    EventStatics _eventStatics = _eventList[0];
                    // Negative counts are clamped to zero before any of them are written, so the
                    // pie and the data block never show values below zero.
                    if (_eventStatics.CriticalCount < 0)
                    {
                        _eventStatics.CriticalCount = 0;
                    }
                    if (_eventStatics.WarningCount < 0)
                    {
                        _eventStatics.WarningCount = 0;
                    }
                    if (_eventStatics.InfoCount < 0)
                    {
                        _eventStatics.InfoCount = 0;
                    }
                    // The request's choices are echoed back, so the page can tell which view and
                    // event source the payload belongs to.
                    _sbEvent.AppendFormat("\"showType\":\"{0}\",", showIsGrid ? "grid" : "pie");
                    _sbEvent.AppendFormat("\"wireless\":\"{0}\",", isWireless ? "wireless" : "overview");
                    if (!showIsGrid)
                    {
                        // pieData is the chart JSON with its double quotes turned into single
                        // quotes by GetChartData, so it can sit inside this double-quoted string.
                        // The three labels, counts and colours are matched by position.
                        _sbEvent.AppendFormat("\"pieData\":\"{0}\",", GetChartData(new List<string>() { Resources.Messages.Global_Event_Critical, Resources.Messages.Global_Event_Warning, Resources.Messages.Global_Event_Info }, new List<int>() { _eventStatics.CriticalCount, _eventStatics.WarningCount, _eventStatics.InfoCount }, new List<string>() { Constant.Critical_Color, Constant.Warning_Color, Constant.Info_Color }));
                        _sbEvent.AppendFormat("\"labels\":[\"{0}\",\"{1}\",\"{2}\"],", Resources.Messages.Global_Event_Critical, Resources.Messages.Global_Event_Warning, Resources.Messages.Global_Event_Info);
                    }
                    _sbEvent.Append("\"data\":{");
                    // The numeric counts are always written whether the view is grid or pie; only
                    // pie adds pieData and labels.
                    _sbEvent.AppendFormat("\"critical\":{0},\"warning\":{1},\"info\":{2}", _eventStatics.CriticalCount, _eventStatics.WarningCount, _eventStatics.InfoCount);
                    _sbEvent.Append("}");
                }
                _sbEvent.Append("}");
                return _sbEvent.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }
        private string GetDevStatusData()
        {
            try
            {
                StringBuilder _sbDev = new StringBuilder();

                // Each record carries a device kind and its online, offline and unknown counts;
                // several records may share a kind.
                List<DashDevWorkStatus> _devWorkStatusList = client.GetDeviceWorkStatus(CommonMethods.UserGroupID);

                if (_devWorkStatusList != null && _devWorkStatusList.Any())
                {
                    // Records are grouped by the five known kinds and each group's counts are
                    // summed. For example, two switch records with Online 3 and 2 give "online":5.
                    List<DashDevWorkStatus> _switchs = _devWorkStatusList.Where(d => d.Key == DashDevKind.Switch).ToList();
                    List<DashDevWorkStatus> _ctrl = _devWorkStatusList.Where(d => d.Key == DashDevKind.WirelessControler).ToList();
                    List<DashDevWorkStatus> _standalone = _devWorkStatusList.Where(d => d.Key == DashDevKind.StandaloneAP).ToList();
                    List<DashDevWorkStatus> _manager = _devWorkStatusList.Where(d => d.Key == DashDevKind.ManagedAP).ToList();
                    List<DashDevWorkStatus> _other = _devWorkStatusList.Where(d => d.Key == DashDevKind.Other).ToList();

                    // Always writes five objects in a fixed order (switch, wirelessCtrl,
                    // standaloneAP, mgrAP, other); a kind with no records reports zeros. A null or
                    // empty list leaves the builder empty, so the response is an empty string.
                    _sbDev.Append("[");
                    _sbDev.Append("{");
                    _sbDev.Append(string.Format("\"type\":\"switch\",\"online\":{0},\"offline\":{1},\"unknown\":{2}", _switchs.Sum(d => d.Online), _switchs.Sum(d => d.Offline), _switchs.Sum(d => d.Unknown)));
                    _sbDev.Append("},");
                    _sbDev.Append("{");
                    _sbDev.Append(string.Format("\"type\":\"wirelessCtrl\",\"online\":{0},\"offline\":{1},\"unknown\":{2}", _ctrl.Sum(d => d.Online), _ctrl.Sum(d => d.Offline), _ctrl.Sum(d => d.Unknown)));
                    _sbDev.Append("},");
                    _sbDev.Append("{");
                    _sbDev.Append(string.Format("\"type\":\"standaloneAP\",\"online\":{0},\"offline\":{1},\"unknown\":{2}", _standalone.Sum(d => d.Online), _standalone.Sum(d => d.Offline), _standalone.Sum(d => d.Unknown)));
                    _sbDev.Append("},");
                    _sbDev.Append("{");
                    _sbDev.Append(string.Format("\"type\":\"mgrAP\",\"online\":{0},\"offline\":{1},\"unknown\":{2}", _manager.Sum(d => d.Online), _manager.Sum(d => d.Offline), _manager.Sum(d => d.Unknown)));
                    _sbDev.Append("},");
                    _sbDev.Append("{");
                    _sbDev.Append(string.Format("\"type\":\"other\",\"online\":{0},\"offline\":{1},\"unknown\":{2}", _other.Sum(d => d.Online), _other.Sum(d => d.Offline), _other.Sum(d => d.Unknown)));
                    _sbDev.Append("}");
                    _sbDev.Append("]");
                }
                return _sbDev.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonArr;
            }
        }
        private string GetRealData(HttpContext context)
        {
            string _realType = context.Request["realType"];
            string mac = context.Request["mac"];
            string result = string.Empty;
            // Without a logged-in user id, no client call is made and an empty array is returned.
            if (string.IsNullOrEmpty(CommonMethods.UserID))
            {
                result = "[]";
            }
            else
            {
                try
                {
                    List<CorePerformance> _cores = client.GetClusterCoreData(DataTimeSpan.RT, mac);
                    if (_cores != null)
                    {
                        StringBuilder _sb = new StringBuilder();
                        List<ChartData> _detailLines = new List<ChartData>();
                        // Finds the newest sample time. An empty list makes LastOrDefault return
                        // null, so reading ExecTime throws, and the catch returns "[]".
                        DateTime latestTime = _cores.OrderBy(c => c.ExecTime).LastOrDefault().ExecTime;
                        // Keeps only samples taken within 60 seconds of the newest one. For
                        // example, if the newest is 10:05:00, samples from 10:04:00 onward stay.
                        // Where keeps the client's original order, not the sorted one.
                        _cores = _cores.Where(c => c.ExecTime.AddSeconds(60) >= latestTime).ToList<CorePerformance>();
                        // Each time becomes milliseconds since 1970-01-01 as a string, using
                        // ExecTime as it stands with no time-zone conversion. For example,
                        // 1970-01-01 00:00:01 gives "1000".
                        List<string> _time = _cores.Select(c => (c.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString()).ToList<string>();
                        string _tfcSubText = string.Empty;//流量的單位
                        int round = 0;
                        switch (_realType)
                        {
                            case "cpu":
                                List<double> cpus = _cores.Select(c => Math.Round(c.CPU, 2)).ToList<double>();
                                SetLineData(Resources.Messages.DashTopTenCPU_CPUUtilization, _time, _detailLines, cpus);
                                break;
                            case "ram":
                                List<double> rams = _cores.Select(c => Math.Round(c.Memory, 2)).ToList<double>();
                                SetLineData(Resources.Messages.DashTopTenRam_MemoryUtilization, _time, _detailLines, rams);
                                break;
                            case "tfc":
                                // The largest total picks one unit prefix for the whole window.
                                // GetDynamicTfcUnit returns the prefix and sets round, which then
                                // scales every RX and TX value the same way.
                                double maxTotal = _cores.Max(c => c.TrafficTotal);                               
                                _tfcSubText = string.Format("{0}bps", CommonMethods.GetDynamicTfcUnit(maxTotal, out round, true));
                                // Values are multiplied by 8 before rounding so they match the
                                // "bps" unit text.
                                List<double> rateRXs = _cores.Select(c => CommonMethods.GetRoundVal(c.TrafficRX*8, round, false)).ToList<double>();
                                List<double> rateTXs = _cores.Select(c => CommonMethods.GetRoundVal(c.TrafficTX * 8, round, false)).ToList<double>();
                                SetLineData(Resources.Messages.Global_RX, _time, _detailLines, rateRXs);
                                SetLineData(Resources.Messages.Global_TX, _time, _detailLines, rateTXs);
                                break;
                        }
                        // The response array holds the single-quoted series JSON, then the first
                        // sample's timestamp, then the unit text for "tfc" only. An unknown
                        // realType leaves _detailLines empty, so its series is an empty list.
                        _sb.Append("[");
                        _sb.Append(string.Format("\"{0}\"", CommonMethods.ListToJson(_detailLines).Replace("\"", "'")));
                        _sb.Append(string.Format(",\"{0}\"", _time.First()));
                        if (_realType == "tfc")
                        {
                            _sb.Append(string.Format(",\"{0}\"", _tfcSubText));
                        }
                        _sb.Append("]");
                        result = _sb.ToString();
                    }
                    else
                    {
                        result = "[]";
                    }
                }
                catch (Exception)
                {
                    result = "[]";
                }
            }
            return result;
        }
        /// <summary>
        /// Pairs each timestamp with the value at the same index as [time, value] and appends the
        /// series to chartDatas. coreDatas must have at least as many entries as timeSpans; here
        /// both come from the same filtered sample list.
        /// </summary>
        private void SetLineData(string label, List<string> timeSpans, List<ChartData> chartDatas, List<double> coreDatas)
        {
            int _pointNum = timeSpans.Count;
            ChartData _chartData = new ChartData();
            _chartData.label = label;
            _chartData.data = new List<string[]>();
            for (int i = 0; i < _pointNum; i++)
            {
                string[] _data = new string[2];
                _data[0] = timeSpans[i];
                _data[1] = coreDatas[i].ToString();
                _chartData.data.Add(_data);
            }
            chartDatas.Add(_chartData);
        }
 
        /// <summary>
        /// 將數量合併
        /// </summary>
        /// <param name="labels"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        private string GetChartData<T>(List<string> labels, List<T> datas, List<string> colors)
        {
            // Builds one series per label with a single [label, value] point, matching labels,
            // datas and colors by index. colors may be null, but when it is given it must be at
            // least as long as labels.
            List<ChartData> _results = new List<ChartData>();
            int _cnt = labels.Count;
            for (int i = 0; i < _cnt; i++)
            {
                ChartData _chart = new ChartData();
                _chart.data = new List<string[]>();
                _chart.label = labels[i];
                if (colors != null)
                {
                    _chart.color = colors[i];
                }
                string[] data = new string[2];
                data[0] = labels[i];
                data[1] = datas[i].ToString();
                _chart.data.Add(data);
                _results.Add(_chart);
            }
            return CommonMethods.ListToJson(_results).Replace("\"", "'");
        }
        
        #region IHttpHandler 成員

        /// <summary>
        /// Returning false means ASP.NET never reuses an instance, so the client field is fetched
        /// anew for each request.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        #endregion
    }
}
