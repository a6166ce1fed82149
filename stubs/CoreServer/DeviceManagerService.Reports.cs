// Part of the CoreServer stand-in (see Program.cs): the reports operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public string ChangeReportState(string tid)
        {
            throw new NotImplementedException();
        }

        public void CreateReportInfo(ReportInfo model)
        {
            throw new NotImplementedException();
        }

        public void DeleteReportInfo(string reportInfoId)
        {
            throw new NotImplementedException();
        }

        public void DeleteReportResultInfo(string itemID)
        {
            throw new NotImplementedException();
        }

        public List<SimpleDevice> GetDeviceApplyed(out int count, int pageIndex, int pageSize, string reportId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public int GetOneMinPortCount()
        {
            throw new NotImplementedException();
        }

        public ReportInfo GetReportInfoById(string reportId)
        {
            throw new NotImplementedException();
        }

        public int GetReportInfoCountByName(string userGroupId, ReportKind kind, string name)
        {
            throw new NotImplementedException();
        }

        public List<ReportInfo> GetReportInfoList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public ReportResultDataInfo GetReportResultDataInfoByResultId(string resultId)
        {
            throw new NotImplementedException();
        }

        public ReportResultInfo GetReportResultInfoById(string id)
        {
            throw new NotImplementedException();
        }

        public List<ReportResultInfo> GetReportResultList(out int pageCount, out int count, int pageIndex, int pageSize, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public List<InventoryDeviceData> GetRrportInventoryDeviceDatas(string resultId)
        {
            throw new NotImplementedException();
        }

        public List<SelectedDevice> GetSupportReportDevices(out int pageCount, out List<string> devRetIds, int pageIndex, int pageSize, ReportKind reportKindAttr, string userGroupId, SearchHelper search)
        {
            throw new NotImplementedException();
        }

        public string ReadReportPdfTempFiles()
        {
            throw new NotImplementedException();
        }

        public string ReadReportWkHtmlToPdf()
        {
            throw new NotImplementedException();
        }

        public string CreateEmailCode(string accountId, int codeKind)
        {
            throw new NotImplementedException();
        }

        public bool GetDeviceStackStatus(out int unit, string devId)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetGeneralTop10Resp(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetWirelessTop10Resp(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<DashBoardSensor> GetTop10APClient(string userGroupId, DataTimeSpan span)
        {
            throw new NotImplementedException();
        }

        public List<VLANInfo> getPortVlanInfo(string interfaceInfoId)
        {
            throw new NotImplementedException();
        }

        public void updateTrapMap(TrapMap trapMap)
        {
            throw new NotImplementedException();
        }
    }
}
