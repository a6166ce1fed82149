using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 触发界面展示所需要的内容
    /// </summary>
    [DataContract]
    public class ReportResultDataInfo
    {
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 报表结果Id
        /// </summary>
        [DataMember]
        public string ReportResultId { get; set; }
        /// <summary>
        /// key DevId,value{ key:portIndex List<Sensor>}
        /// </summary>
        [DataMember]
        public Dictionary<string, Dictionary<int, List<Sensor>>> WiredTrafficList { get; set; }
        /// <summary>
        /// 系统日志列表
        /// </summary>
        [DataMember]
        public List<List<SysLogData>> SysLogList { get; set; }
        /// <summary>
        /// Cpu使用率
        /// </summary>
        [DataMember]
        public List<DashBoardSensorData> CpuUtilizationList { get; set; }
        /// <summary>
        /// 内存使用率
        /// </summary>
        [DataMember]
        public List<DashBoardSensorData> MemoryUtilizationList { get; set; }
        /// <summary>
        /// 有线 RX
        /// </summary>
        [DataMember]
        public List<DashBoardTrafficData> WireThroughputRxList { get; set; }
        /// <summary>
        /// 有线 TX
        /// </summary>
        [DataMember]
        public List<DashBoardTrafficData> WireThroughputTxList { get; set; }
        /// <summary>
        /// 有线 packet error
        /// </summary>
        [DataMember]
        public List<DashBoardTrafficData> WireErrorPacketList { get; set; }
        /// <summary>
        /// 设备响应时间
        /// </summary>
        [DataMember]
        public List<DashBoardSensorData> ResponseTimeList { get; set; }
        
    }
    /// <summary>
    /// 流量信息整合类
    /// </summary>
    [DataContract]
    public class PortTrafficSensorMergeData : PortTrafficSensorMerge
    {
        [DataMember]
        public string ReportResultId { get; set; }
    }
    /// <summary>
    /// DashBoard 系统日志
    /// </summary>
    [DataContract]
    public class SysLogData
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string ReportResultId { get; set; }
        [DataMember]
        public string DevId { get; set; }
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExcTime { get; set; }
        [DataMember]
        public SyslogSeverityType Severity { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
    /// <summary>
    /// DashBoard 流量数据
    /// </summary>
    [DataContract]
    public class DashBoardTrafficData
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        [DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// 接口描述
        /// </summary>
        [DataMember]
        public string Caption { get; set; }
        /// <summary>
        /// ifBPSIn/1024/1024 MB单位
        /// </summary>
        [DataMember]
        public double RX { get; set; }
        /// <summary>
        /// ifBPSOut/1024/1024 MB单位
        /// </summary>
        [DataMember]
        public double TX { get; set; }
        /// <summary>
        /// RX(MB/S)+TX(MB/S)
        /// </summary>
        [DataMember]
        public double Total { get; set; }
        /// <summary>
        /// 监测时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime ExecTime { get; set; }
    }
    /// <summary>
    /// DashBoard 使用率、响应时间
    /// </summary>
    [DataContract]
    public class DashBoardSensorData
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        [DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// 设备名称（手动）
        /// </summary>
        [DataMember]
        public string DevName { get; set; }
        /// <summary>
        /// 设备IP
        /// </summary>
        [DataMember]
        public string DevIP { get; set; }
        /// <summary>
        /// 使用率、响应时间
        /// </summary>
        [DataMember]
        public double SensorValue { get; set; }
        /// <summary>
        /// 监测时间
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }
    }
    /// <summary>
    /// 报告发现设备清单存储类
    /// </summary>
    [DataContract]
    public class InventoryDeviceData
    {
        /// <summary>
        /// 主键, 本身
        /// </summary>
        [DataMember]
        public string _id{get;set;}
        /// <summary>
        /// 报表结果Id
        /// </summary>
        [DataMember]
        public string ReportResultId { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        [DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        [DataMember]
        public string IP { get; set; }
        /// <summary>
        /// 加工的IP实体
        /// </summary>
        [DataMember]
        public string SortIP { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [DataMember]
        public string ProductName { get; set; }
        /// <summary>
        /// 产品型号
        /// </summary>
        [DataMember]
        public string Model { get; set; }
        /// <summary>
        /// MAC地址
        /// </summary>
        [DataMember]
        public string MAC { get; set; }
        /// <summary>
        /// 响应状态
        /// </summary>
        [DataMember]
        public DeviceRunStatus RunStatus { get; set; }
        /// <summary>
        /// 是否被管理 true 被管理  false  未被管理
        /// </summary>
        [DataMember]
        public bool Managed { get; set; }
        /// <summary>
        /// 是否依托监控 true 依托监控 false 未依托监控
        /// </summary>
        [DataMember]
        public bool Dependency { get; set; }
        /// <summary>
        /// 是否有身份属性, true 有  false 没有
        /// </summary>
        [DataMember]
        public bool Identify { get; set; }
        /// <summary>
        /// 可读写状态
        /// </summary>
        [DataMember]
        public Nullable<bool> IsRO { get; set; }
        /// <summary>
        /// 是否是自定义节点
        /// </summary>
        [DataMember]
        public bool IsCustom { get; set; }
        /// <summary>
        /// 软件版本信息
        /// </summary>
        [DataMember]
        public string FWVersion { get; set; }
        /// <summary>
        /// oid
        /// </summary>
        [DataMember]
        public string OID { get; set; }
        /// <summary>
        /// 可读写状态
        /// </summary>
        [DataMember]
        public int SortRO { get; set; }
        /// <summary>
        /// 硬件版本号
        /// </summary>
        [DataMember]
        public string HWVersion { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }
        /// <summary>
        /// 组
        /// </summary>
        [DataMember]
        public Dictionary<string, string> DeviceGroup { get; set; }
        /// <summary>
        /// 发现时间
        /// </summary>
        [DataMember]
        public DateTime DiscoverTime { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [DataMember]
        public string DevL1Class { get; set; }
        /// <summary>
        /// PBSN
        /// </summary>
        [DataMember]
        public string PBSN { get; set; }
        /// <summary>
        /// PB后台MAC
        /// </summary>
        [DataMember]
        public string ProbeMAC { get; set; }
        /// <summary>
        /// PB后台名称
        /// </summary>
        [DataMember]
        public string ProbeName { get; set; }
        /// <summary>
        /// PB后台Location
        /// </summary>
        [DataMember]
        public string ProbeLocation { get; set; }
        /// <summary>
        /// PB后台IP
        /// </summary>
        [DataMember]
        public string ProbeIP { get; set; }
    }
    /// <summary>
    /// 配置管理
    /// </summary>
    public class FileManageAccess
    {
        private static MongoCollection<FileManage> dataCollection;
        static FileManageAccess()
        {
            SetDataCollection();
        }
        /// <summary>
        /// Re-reads DataBaseConfig.DataBase at call time, so calling it after the database
        /// configuration changes points all later operations at the new database.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<FileManage>("File_Management");
        }
        /// <summary>
        /// 插入单条数据
        /// </summary>
        /// <param name="file"></param>
        public static void Save(FileManage file)
        {
            // A null file is ignored silently rather than raising an error.
            if (file != null)
            {
                // An id is generated only when none is set, so an existing _id makes the save
                // replace that document instead of adding a new one.
                if (string.IsNullOrEmpty(file._id))
                {
                    file._id = Helper.GetMongoId();
                }
                // Written with an unacknowledged write concern, so server-side failures are not
                // reported back to the caller.
                MongoDBOP.DBSave(dataCollection,file,WriteConcern.Unacknowledged);
            }
        }
        /// <summary>
        /// 插入批量数据
        /// </summary>
        /// <param name="files"></param>
        public static void SaveBatch(List<FileManage> files)
        {
            // A null or empty list does nothing, so no empty batch insert is sent.
            if (files!=null && files.Any())
            {
                // Ids are filled in before the insert because every document in the batch needs an
                // _id; items that already carry one keep it, and a duplicate id in the list would
                // collide on insert.
                foreach (var item in files)
                {
                    if (string.IsNullOrEmpty(item._id))
                    {
                        item._id=Helper.GetMongoId();
                    }
                }
                // Unacknowledged, like Save, so a failed batch is not reported here.
                MongoDBOP.DBBatchInsert(dataCollection,files,WriteConcern.Unacknowledged);
            }
        }
        /// <summary>
        /// 更新单条数据
        /// </summary>
        /// <param name="file"></param>
        public static void Update(FileManage file)
        {
            // Requires an existing _id; a file without one is skipped instead of being inserted as
            // new.
            if (file != null && !string.IsNullOrEmpty(file._id))
            {
                // Uses the default write concern, unlike UpdateUnack, so the caller can rely on
                // the outcome of this save.
                MongoDBOP.DBSave(dataCollection, file);
            }
        }
        /// <summary>
        /// 不确认更新单条数据
        /// </summary>
        /// <param name="file"></param>
        public static void UpdateUnack(FileManage file)
        {
            if (file != null && !string.IsNullOrEmpty(file._id))
            {
                MongoDBOP.DBSave(dataCollection, file, WriteConcern.Unacknowledged);
            }
        }
        /// <summary>
        /// 查找数据
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static List<FileManage> Search(MongoSearch search, ref MongoPage page)
        {
            // The page argument is passed by reference so the paging state can be updated by the
            // search.
            return search.Search<FileManage>(dataCollection, ref page);
        }
        /// <summary>
        /// Returns an unpaged list; a null fields argument is passed through unchanged.
        /// </summary>
        public static List<FileManage> Search(MongoSearch search, IMongoFields fields = null)
        {
            return search.SearchList<FileManage>(dataCollection, fields);
        }
        /// <summary>
        /// 获取所有的数据
        /// </summary>
        /// <returns></returns>
        public static List<FileManage> GetAllFiles()
        {
            return MongoDBOP.DBToList(MongoDBOP.DBFindAll<FileManage>(dataCollection));
        }
    }
}
