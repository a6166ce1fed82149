// Part of the CoreServer stand-in (see Program.cs): the reports operations of IDeviceManager.
// Report definitions and results are kept in the store; a report to be made at once, and a
// recurrent one whose execution date falls due while the stand-in runs, is made from the stored
// devices, samples and syslog entries. PDF files are rendered by the wkhtmltopdf the site starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Linq;
using System.Threading;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public string ChangeReportState(string tid)
        {
            Data.ReportInfo report = ReportShared.ReportById(tid);
            if (report == null)
            {
                return null;
            }
            report.State = report.State == Data.TaskState.Active ? Data.TaskState.Pause : Data.TaskState.Active;
            report.ChangeStateTime = DateTime.Now;
            Data.MongoDBOP.DBSave(ReportShared.Reports, report);
            return report.Name;
        }

        public void CreateReportInfo(ReportInfo model)
        {
            Data.ReportInfo report = Contract.To<Data.ReportInfo>(model);
            report._id = Data.Helper.GetMongoId();
            report.CreateTime = report.CreateTime == default(DateTime) ? DateTime.Now : report.CreateTime;
            report.ChangeStateTime = DateTime.Now;
            report.DevCount = report.DevList == null ? 0 : report.DevList.Count;
            Data.MongoDBOP.DBInsert(ReportShared.Reports, report);
            if (report.Kind == Data.ReportKind.Inventory && report.TaskInfo != null && report.TaskInfo.TaskEffect == Data.EffectPeriod.Immediate)
            {
                ReportShared.MakeInventory(report);
            }
            else if (report.Kind != Data.ReportKind.Inventory && !report.IsRecurrent)
            {
                ReportShared.MakeResult(report, report.Kind == Data.ReportKind.TopN ? ReportShared.SpanStart(TaskShared.EnumAs<DataTimeSpan>(report.TimeSpan)) : report.StartTime ?? DateTime.Now.AddDays(-1),
                    report.Kind == Data.ReportKind.TopN ? DateTime.Now : report.EndTime ?? DateTime.Now);
            }
        }

        private static Timer reportSchedule;

        /// <summary>
        /// Makes, every 30 seconds, the results of the active recurrent reports whose execution date has come, for
        /// the period that ends there, and moves each to its next period.
        /// </summary>
        public static void StartReportSchedule()
        {
            reportSchedule = new Timer(state => ReportShared.RunDue(DateTime.Now), null, TimeSpan.Zero, TimeSpan.FromSeconds(30));
        }

        public void DeleteReportInfo(string reportInfoId)
        {
            Data.ReportInfo report = ReportShared.ReportById(reportInfoId);
            if (report != null)
            {
                report.IsDelete = true;
                Data.MongoDBOP.DBSave(ReportShared.Reports, report);
            }
        }

        public void DeleteReportResultInfo(string itemID)
        {
            Data.ReportResultInfo result = ReportShared.Results.AsQueryable().FirstOrDefault(r => r._id == itemID);
            if (result != null)
            {
                result.IsDelete = true;
                Data.MongoDBOP.DBSave(ReportShared.Results, result);
            }
        }

        public List<SimpleDevice> GetDeviceApplyed(out int count, int pageIndex, int pageSize, string reportId, SearchHelper search)
        {
            int items;
            Data.ReportInfo report = ReportShared.ReportById(reportId);
            return TaskShared.Page(TaskShared.DevicesByIds(report == null ? null : report.DevList).Select(TaskShared.ToSimple), search, pageIndex, pageSize, out count, out items);
        }

        public int GetOneMinPortCount()
        {
            return ReportShared.Reports.AsQueryable().Where(r => !r.IsDelete && r.MergeType == Data.MergeType.OneMin && r.DevPortList != null).ToList()
                .Sum(r => r.DevPortList.Sum(p => p.Value == null ? 0 : p.Value.Count));
        }

        public ReportInfo GetReportInfoById(string reportId)
        {
            return Contract.To<ReportInfo>(ReportShared.ReportById(reportId));
        }

        public int GetReportInfoCountByName(string userGroupId, ReportKind kind, string name)
        {
            Data.ReportKind wanted = TaskShared.EnumAs<Data.ReportKind>(kind);
            return ReportShared.Reports.AsQueryable().Count(r => !r.IsDelete && r.UsrGrpId == userGroupId && r.Kind == wanted && r.Name == name);
        }

        public List<ReportInfo> GetReportInfoList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search)
        {
            var reports = ReportShared.Reports.AsQueryable().Where(r => !r.IsDelete).ToList().OrderByDescending(r => r.CreateTime);
            return TaskShared.Page(Contract.ToList<ReportInfo>(reports), search, pageIndex, pageSize, out pageCount, out count);
        }

        public ReportResultDataInfo GetReportResultDataInfoByResultId(string resultId)
        {
            return Contract.To<ReportResultDataInfo>(TaskShared.Store<Data.ReportResultDataInfo>("Rpt_ResultDataInfo").AsQueryable().FirstOrDefault(r => r.ReportResultId == resultId));
        }

        public ReportResultInfo GetReportResultInfoById(string id)
        {
            return Contract.To<ReportResultInfo>(ReportShared.Results.AsQueryable().FirstOrDefault(r => r._id == id));
        }

        public List<ReportResultInfo> GetReportResultList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search)
        {
            var results = ReportShared.Results.AsQueryable().Where(r => !r.IsDelete).ToList().OrderByDescending(r => r.CreateTime);
            return TaskShared.Page(Contract.ToList<ReportResultInfo>(results), search, pageIndex, pageSize, out pageCount, out count);
        }

        public List<InventoryDeviceData> GetRrportInventoryDeviceDatas(string resultId)
        {
            return Contract.ToList<InventoryDeviceData>(ReportShared.Inventory.AsQueryable().Where(d => d.ReportResultId == resultId).ToList());
        }

        public List<SelectedDevice> GetSupportReportDevices(out int pageCount, out List<string> devRetIds, int pageIndex, int pageSize, ReportKind reportKindAttr, string userGroupId, SearchHelper search)
        {
            int count;
            List<SelectedDevice> all = TaskShared.Page(TaskShared.GroupDevices(userGroupId).Select(d => TaskShared.ToSelected(d, userGroupId)), search, -1, -1, out pageCount, out count);
            devRetIds = all.Select(d => d._id).ToList();
            return TaskShared.Page(all, null, pageIndex, pageSize, out pageCount, out count);
        }

        /// <summary>
        /// The folder where the site looks for a report's PDF (named after the result).
        /// </summary>
        public string ReadReportPdfTempFiles()
        {
            return Path.Combine(CommonUtils.GetDViewRootPath(), "Core", "TempFiles", "ReportPdf");
        }

        /// <summary>
        /// The PDF renderer the site starts; empty when it is not installed, so the site makes no
        /// PDF and logs why.
        /// </summary>
        public string ReadReportWkHtmlToPdf()
        {
            string path = ConfigurationManager.AppSettings["ReadReportWkHtmlToPdf"];
            return !string.IsNullOrEmpty(path) && File.Exists(path) ? path : string.Empty;
        }

        public string CreateEmailCode(string accountId, int codeKind)
        {
            var code = new Data.EmailCode { AccountId = accountId, CodeKind = codeKind, CreateTime = DateTime.Now };
            Data.EmailCodeAccess.Save(code);
            return code._id;
        }

        /// <summary>
        /// A device of more than one stack unit runs as a stack.
        /// </summary>
        public bool GetDeviceStackStatus(out int unit, string devId)
        {
            unit = TaskShared.Store<Data.StackInfo>("Snr_Stack_Info").AsQueryable().Count(s => s.DeviceID == devId);
            return unit > 1;
        }

        public List<DashBoardSensor> GetGeneralTop10Resp(string userGroupId, DataTimeSpan span)
        {
            return ReportShared.TopResponse(userGroupId, span, false);
        }

        public List<DashBoardSensor> GetWirelessTop10Resp(string userGroupId, DataTimeSpan span)
        {
            return ReportShared.TopResponse(userGroupId, span, true);
        }

        public List<DashBoardSensor> GetTop10APClient(string userGroupId, DataTimeSpan span)
        {
            DateTime from = ReportShared.SpanStart(span);
            Dictionary<string, Data.PermDevice> devices = TaskShared.GroupDevices(userGroupId).ToDictionary(d => d._id);
            return TaskShared.Store<Data.WirelessClientStatics>("Snr_WirelessClientStatic_RealTime").AsQueryable().Where(s => s.ExecTime >= from).ToList()
                .Where(s => s.DevId != null && devices.ContainsKey(s.DevId))
                .GroupBy(s => new { s.DevId, s.ExecTime }).Select(g => new { g.Key.DevId, g.Key.ExecTime, Clients = g.Sum(s => s.ClientCount) })
                .GroupBy(s => s.DevId).Select(g => g.OrderByDescending(s => s.Clients).First()).OrderByDescending(s => s.Clients).Take(TopCount)
                .Select(s => new DashBoardSensor { DevId = s.DevId, DevIP = devices[s.DevId].IP, DevName = devices[s.DevId].DeviceName, ExecTime = s.ExecTime, SensorValue = s.Clients }).ToList();
        }

        public List<VLANInfo> getPortVlanInfo(string interfaceInfoId)
        {
            Data.InterfaceInfo info = TaskShared.Store<Data.InterfaceInfo>("Snr_InterfaceInfo").AsQueryable().FirstOrDefault(i => i._id == interfaceInfoId);
            return Contract.ToList<VLANInfo>(info == null ? null : info.vlanInfo);
        }

        public void updateTrapMap(TrapMap trapMap)
        {
            Data.TrapMapAccess.UpdateTrapMap(Contract.To<Data.TrapMap>(trapMap));
        }

        /// <summary>
        /// The report collections and the making of inventory reports and top-ten lists.
        /// </summary>
        private static class ReportShared
        {
            public static MongoDB.Driver.MongoCollection<Data.ReportInfo> Reports
            {
                get { return TaskShared.Store<Data.ReportInfo>("Rpt_ReportInfo"); }
            }

            public static MongoDB.Driver.MongoCollection<Data.ReportResultInfo> Results
            {
                get { return TaskShared.Store<Data.ReportResultInfo>("Rpt_ReportResultInfo"); }
            }

            public static MongoDB.Driver.MongoCollection<Data.InventoryDeviceData> Inventory
            {
                get { return TaskShared.Store<Data.InventoryDeviceData>("Rpt_InventoryData"); }
            }

            public static Data.ReportInfo ReportById(string id)
            {
                return Reports.AsQueryable().FirstOrDefault(r => r._id == id);
            }

            /// <summary>
            /// A result of the inventory report listing its devices as the store holds them now.
            /// </summary>
            public static void MakeInventory(Data.ReportInfo report)
            {
                List<Data.PermDevice> devices = TaskShared.DevicesByIds(report.DevList);
                Data.ReportResultInfo result = NewResult(report, devices, report.StartTime, DateTime.Now);
                Data.ReportInventoryDataAccess.SaveBatch(devices.Select(d => new Data.InventoryDeviceData
                {
                    _id = Data.Helper.GetMongoId(), ReportResultId = result._id, DevId = d._id, IP = d.IP, Name = d.DeviceName, ProductName = d.ProductName, Model = d.ProductName,
                    MAC = d.MAC, RunStatus = d.RunStatus, Managed = d.Managed, Dependency = d.Dependency, Identify = d.Identified, IsRO = d.IsRO, IsCustom = d.IsCustom,
                    FWVersion = d.Firmware, OID = d.OID, HWVersion = d.Hardware, SerialNumber = d.SerialNumber, DiscoverTime = d.DiscoveredTime, DevL1Class = d.DevL1Class, PBSN = d.PBSN
                }).ToList());
            }

            private static Data.ReportResultInfo NewResult(Data.ReportInfo report, List<Data.PermDevice> devices, DateTime? from, DateTime to)
            {
                var result = new Data.ReportResultInfo
                {
                    _id = Data.Helper.GetMongoId(), ReportId = report._id, Name = report.Name, GeneratorName = report.Creator, TimeSpan = report.TimeSpan, MergeType = report.MergeType,
                    StartTime = from, EndTime = to, CreateTime = DateTime.Now, DisplayModelTable = report.DisplayModelTable, DisplayModelChart = report.DisplayModelChart,
                    Kind = report.Kind, UsrGrpId = report.UsrGrpId, State = Data.ReportState.Normal, DevList = report.DevList, DevPortList = report.DevPortList,
                    ReportDevices = devices.Select(d => new Data.ReportDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, MAC = d.MAC,
                        Ports = report.DevPortList != null && report.DevPortList.ContainsKey(d._id) ? report.DevPortList[d._id] : null }).ToList()
                };
                Data.MongoDBOP.DBInsert(Results, result);
                return result;
            }

            /// <summary>
            /// A result of a wired-traffic, syslog or top-N report over [from, to], from the samples and syslog
            /// entries stored for its devices: the traffic totals of each chosen port, each device's syslog lines,
            /// the devices ranked by their average CPU and memory figures and their ports by average throughput.
            /// </summary>
            public static void MakeResult(Data.ReportInfo report, DateTime from, DateTime to)
            {
                List<string> ids = (report.Kind == Data.ReportKind.WireTraffic && report.DevPortList != null ? report.DevPortList.Keys.ToList() : report.DevList) ?? new List<string>();
                List<Data.PermDevice> devices = TaskShared.DevicesByIds(ids);
                Data.ReportResultInfo result = NewResult(report, devices, from, to);
                var data = new Data.ReportResultDataInfo { _id = Data.Helper.GetMongoId(), ReportResultId = result._id };
                Func<Data.Sensor, bool> inSpan = s => ids.Contains(s.DevId) && s.ExecTime >= from && s.ExecTime <= to;
                Dictionary<string, Data.PermDevice> byId = devices.ToDictionary(d => d._id);
                List<Data.PortTrafficSensor> traffic = TaskShared.Store<Data.PortTrafficSensor>("Snr_PortTraffic_Real").AsQueryable().ToList().Where(inSpan).Cast<Data.PortTrafficSensor>()
                    .Where(s => byId.ContainsKey(s.DevId)).ToList();
                Func<IGrouping<string, Data.PortTrafficSensor>, Data.DashBoardTrafficData> port = g => new Data.DashBoardTrafficData
                {
                    DevId = g.First().DevId, ExecTime = g.Max(s => s.ExecTime),
                    Caption = string.Join("ω", byId[g.First().DevId].DeviceName, byId[g.First().DevId].IP, g.First().ifIndex.ToString())
                };
                if (report.Kind == Data.ReportKind.WireTraffic)
                {
                    data.WireThroughputRxList = traffic.Where(s => report.DevPortList[s.DevId] == null || !report.DevPortList[s.DevId].Any() || report.DevPortList[s.DevId].Contains((uint)s.ifIndex))
                        .GroupBy(s => s.DevId + "/" + s.ifIndex).Select(g =>
                        {
                            Data.DashBoardTrafficData d = port(g);
                            d.RX = g.Sum(s => s.ifInOctetsDiff);
                            d.TX = g.Sum(s => s.ifOutOctetsDiff);
                            d.Total = d.RX + d.TX;
                            return d;
                        }).OrderBy(d => d.Caption).ToList();
                }
                else if (report.Kind == Data.ReportKind.Syslog)
                {
                    List<Data.SyslogSensor> logs = TaskShared.Store<Data.SyslogSensor>("Snr_SysLog").AsQueryable().ToList().Where(s => ids.Contains(s.DevId) && s.ExecTime >= from && s.ExecTime <= to).ToList();
                    data.SysLogList = devices.Select(d => logs.Where(l => l.DevId == d._id).OrderBy(l => l.ExecTime)
                        .Select(l => new Data.SysLogData { _id = l._id, ReportResultId = result._id, DevId = l.DevId, ExcTime = l.ExecTime, Severity = l.SyslogSeverity, Message = l.Log }).ToList()).ToList();
                }
                else if (report.Kind == Data.ReportKind.TopN)
                {
                    Func<IEnumerable<Data.Sensor>, Func<Data.Sensor, double>, List<Data.DashBoardSensorData>> rank = (samples, value) => samples.Where(inSpan).Where(s => byId.ContainsKey(s.DevId))
                        .GroupBy(s => s.DevId).Select(g => new Data.DashBoardSensorData
                        {
                            DevId = g.Key, DevName = byId[g.Key].DeviceName, DevIP = byId[g.Key].IP, ExecTime = g.Max(s => s.ExecTime), SensorValue = Math.Round(g.Average(value), 2)
                        }).OrderByDescending(d => d.SensorValue).Take(10).ToList();
                    data.CpuUtilizationList = rank(TaskShared.Store<Data.CPULoadPercentSensor>("Snr_CPULoadPercent_Real").AsQueryable().ToList(), s => ((Data.CPULoadPercentSensor)s).CPULoadPercent);
                    data.MemoryUtilizationList = rank(TaskShared.Store<Data.MemoryFreeRealSensor>("Snr_MemoryFree_Real").AsQueryable().ToList(), s => ((Data.MemoryFreeRealSensor)s).MemoryFreeReal);
                    data.ResponseTimeList = rank(TaskShared.Store<Data.PingSensor>("Snr_Ping_Real").AsQueryable().ToList(), s => ((Data.PingSensor)s).ResponseTime);
                    List<Data.DashBoardTrafficData> ports = traffic.GroupBy(s => s.DevId + "/" + s.ifIndex).Select(g =>
                    {
                        Data.DashBoardTrafficData d = port(g);
                        d.RX = Math.Round(g.Average(s => s.ReceivedSpeed), 2);
                        d.TX = Math.Round(g.Average(s => s.TransmittedSpeed), 2);
                        d.Total = d.RX + d.TX;
                        return d;
                    }).ToList();
                    data.WireThroughputRxList = ports.OrderByDescending(d => d.RX).Take(10).ToList();
                    data.WireThroughputTxList = ports.OrderByDescending(d => d.TX).Take(10).ToList();
                    data.WireErrorPacketList = new List<Data.DashBoardTrafficData>();
                }
                Data.MongoDBOP.DBInsert(TaskShared.Store<Data.ReportResultDataInfo>("Rpt_ResultDataInfo"), data);
            }

            /// <summary>
            /// Makes the results of the active recurrent reports due at now and moves each to its next period.
            /// </summary>
            public static void RunDue(DateTime now)
            {
                try
                {
                    foreach (Data.ReportInfo report in Reports.AsQueryable().Where(r => !r.IsDelete && r.IsRecurrent && r.State == Data.TaskState.Active && r.ExecDate <= now).ToList())
                    {
                        if (report.IsLimitRecurrent && report.LimitRecurrentDate < now)
                        {
                            continue;
                        }
                        if (report.Kind == Data.ReportKind.Inventory)
                        {
                            MakeInventory(report);
                        }
                        else
                        {
                            MakeResult(report, report.StartTime ?? SpanStart(TaskShared.EnumAs<DataTimeSpan>(report.TimeSpan)), report.EndTime ?? now);
                        }
                        Func<DateTime, DateTime> next = d => report.ReportEffect == Data.ReportEffectPeriod.Weekly ? d.AddDays(7)
                            : report.ReportEffect == Data.ReportEffectPeriod.Monthly ? d.AddMonths(1) : d.AddDays(1);
                        report.StartTime = report.StartTime.HasValue ? next(report.StartTime.Value) : (DateTime?)null;
                        report.EndTime = report.EndTime.HasValue ? next(report.EndTime.Value) : (DateTime?)null;
                        report.ExecDate = next(report.ExecDate);
                        Data.MongoDBOP.DBSave(Reports, report);
                    }
                }
                catch (Exception ex)
                {
                    Diagnose.Singleton.WriteMsg("Report schedule: " + ex.Message, DiagnoseGrade.Error, true);
                }
            }

            public static DateTime SpanStart(DataTimeSpan span)
            {
                DateTime now = DateTime.Now;
                switch (span)
                {
                    case DataTimeSpan.D1: return now.AddDays(-1);
                    case DataTimeSpan.D7: return now.AddDays(-7);
                    case DataTimeSpan.M1: return now.AddMonths(-1);
                    case DataTimeSpan.M3: return now.AddMonths(-3);
                    case DataTimeSpan.M6: return now.AddMonths(-6);
                    case DataTimeSpan.Y1: return now.AddYears(-1);
                    default: return now.AddHours(-1);
                }
            }

            /// <summary>
            /// The ten (wired or wireless) devices of the group with the longest ping response in
            /// the span, each at its worst merged average.
            /// </summary>
            public static List<DashBoardSensor> TopResponse(string userGroupId, DataTimeSpan span, bool wireless)
            {
                Dictionary<string, Data.PermDevice> devices = TaskShared.GroupDevices(userGroupId).Where(d => d.Wireless == wireless).ToDictionary(d => d._id);
                Data.MergeType merge = span == DataTimeSpan.RT || span == DataTimeSpan.D1 ? Data.MergeType.Half : (span == DataTimeSpan.D7 ? Data.MergeType.TwoH : Data.MergeType.Day);
                return (Data.PingSensorMergeAccess.SearchMergeBySensorIds(SpanStart(span), DateTime.Now.AddSeconds(1), devices.Keys.ToList(), merge) ?? new List<Data.PingSensorMerge>())
                    .GroupBy(s => s.DevId).Select(g => g.OrderByDescending(s => s.ResponseTimeAvg).First()).OrderByDescending(s => s.ResponseTimeAvg).Take(TopCount)
                    .Select(s => new DashBoardSensor { DevId = s.DevId, DevIP = devices[s.DevId].IP, DevName = devices[s.DevId].DeviceName, ExecTime = s.ExecTime, SensorValue = s.ResponseTimeAvg }).ToList();
            }
        }
    }
}
