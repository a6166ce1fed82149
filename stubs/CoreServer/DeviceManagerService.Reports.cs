// Part of the CoreServer stand-in (see Program.cs): the reports operations of IDeviceManager.
// Report definitions and results are kept in the store; an inventory report to be made at once is
// made from the stored devices. PDF files need a renderer that this machine does not have.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Driver.Linq;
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
            string path = Path.Combine(CommonUtils.GetDViewRootPath(), "Core", "wkhtmltopdf", "wkhtmltopdf.exe");
            return File.Exists(path) ? path : string.Empty;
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
                .GroupBy(s => s.DevId).Select(g => g.OrderByDescending(s => s.Clients).First()).OrderByDescending(s => s.Clients).Take(10)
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
                var result = new Data.ReportResultInfo
                {
                    _id = Data.Helper.GetMongoId(), ReportId = report._id, Name = report.Name, GeneratorName = report.Creator, TimeSpan = report.TimeSpan, MergeType = report.MergeType,
                    StartTime = report.StartTime, EndTime = DateTime.Now, CreateTime = DateTime.Now, DisplayModelTable = report.DisplayModelTable, DisplayModelChart = report.DisplayModelChart,
                    Kind = report.Kind, UsrGrpId = report.UsrGrpId, State = Data.ReportState.Normal,
                    ReportDevices = devices.Select(d => new Data.ReportDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, MAC = d.MAC }).ToList()
                };
                Data.MongoDBOP.DBInsert(Results, result);
                Data.ReportInventoryDataAccess.SaveBatch(devices.Select(d => new Data.InventoryDeviceData
                {
                    _id = Data.Helper.GetMongoId(), ReportResultId = result._id, DevId = d._id, IP = d.IP, Name = d.DeviceName, ProductName = d.ProductName, Model = d.ProductName,
                    MAC = d.MAC, RunStatus = d.RunStatus, Managed = d.Managed, Dependency = d.Dependency, Identify = d.Identified, IsRO = d.IsRO, IsCustom = d.IsCustom,
                    FWVersion = d.Firmware, OID = d.OID, HWVersion = d.Hardware, SerialNumber = d.SerialNumber, DiscoverTime = d.DiscoveredTime, DevL1Class = d.DevL1Class, PBSN = d.PBSN
                }).ToList());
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
                    .GroupBy(s => s.DevId).Select(g => g.OrderByDescending(s => s.ResponseTimeAvg).First()).OrderByDescending(s => s.ResponseTimeAvg).Take(10)
                    .Select(s => new DashBoardSensor { DevId = s.DevId, DevIP = devices[s.DevId].IP, DevName = devices[s.DevId].DeviceName, ExecTime = s.ExecTime, SensorValue = s.ResponseTimeAvg }).ToList();
            }
        }
    }
}
