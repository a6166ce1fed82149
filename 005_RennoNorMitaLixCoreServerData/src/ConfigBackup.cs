/*
 * Keeps configuration backup records in the "Tsk_ConfigBackup" collection and answers questions
 * about them. Save fills in the id and stamps the creation time before inserting. Update rewrites
 * a record that already has an id. The readers map backup ids to file names, or list the distinct
 * devices that have backups, optionally paged. ConfigBackup is the stored record. DeviceBakRet and
 * FileStoreInfo are serializable result shapes that ConfigBackupAccess itself does not build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	/// ConfigBackup数据访问对象
	/// </summary>
	public class ConfigBackupAccess
	{
		/// <summary>
		/// 类型为ConfigBackup的集合
		/// </summary>
		private static MongoCollection<ConfigBackup> dataCollection;

		/// <summary>
		/// A static constructor runs before any static member is used, so the collection is bound
		/// before the first Save or query.
		/// </summary>
		static ConfigBackupAccess()
		{
			SetDataCollection();
		}

		/// <summary>
		/// 设置ConfigBackupAccess类中所使用的dataCollection对象
		/// </summary>
		public static void SetDataCollection()
		{
			// The collection comes from DataBaseConfig.DataBase at the moment of the call. Calling
			// this again rebinds every later operation of the class.
			dataCollection = DataBaseConfig.DataBase.GetCollection<ConfigBackup>("Tsk_ConfigBackup");
		}

		/// <summary>
		/// 保存备份配置的信息
		/// </summary>
		/// <param name="bak">备份配置信息</param>
		public static void Save(ConfigBackup bak)
		{
			// A null record is ignored and nothing is inserted.
			if (bak != null)
			{
				//如果_Id为空，赋值
				if (string.IsNullOrEmpty(bak._id))
					bak._id = Helper.GetMongoId();
				
				//文件生成时间为UTC时间
				bak.CreateTime = CommonUtils.GetUniversalTime();

				// The record is inserted after both fields are set. Any CreateTime the caller
				// supplied is overwritten with the current universal time.
				MongoDBOP.DBInsert<ConfigBackup>(dataCollection, bak);
			}
		}

		/// <summary>
		/// 更新备份配置的信息
		/// </summary>
		/// <param name="bak">备份配置信息</param>
		public static void Update(ConfigBackup bak)
		{
			// A record without an _id is not written.
			if (!string.IsNullOrEmpty(bak._id))
			{
				MongoDBOP.DBSave<ConfigBackup>(dataCollection, bak);
			}
		}

		/// <summary>
		/// 根据备份文件ID列表获取ID，文件名构成的字典
		/// </summary>
		/// <param name="fileIds">备份文件ID列表</param>
		/// <returns>key：文件ID；value：文件名</returns>
		public static Dictionary<string, string> GetBakFileDic(List<string> fileIds)
		{
			// A null or empty id list yields null. Ids that match nothing yield an empty
			// dictionary instead, so callers must handle both.
			if (fileIds != null && fileIds.Any())
			{
				var dic = new Dictionary<string, string>();
				// The Contains over the captured list is sent to the server as an $in match on
				// _id, so only the listed records are loaded.
				var query = dataCollection.AsQueryable<ConfigBackup>().Where(b => fileIds.Contains(b._id));
				var result = MongoDBOP.DBToList<ConfigBackup>(query);
				if(result!=null && result.Any())
				{
					foreach (var b in result)
					{
						// _id is unique within a collection, so each key is added at most once.
						dic.Add(b._id, b.FileName);
					}
				}
				return dic;
			}
			return null;
		}

		/// <summary>
		/// 获取有备份文件的设备Id列表
		/// </summary>
		/// <returns>设备Id列表</returns>
		public static List<string> GetDevIdsHasBackup()
		{
			// Every backup record is loaded into memory, and the grouping below runs on the
			// client.
			List<ConfigBackup> bakList = MongoDBOP.DBToList<ConfigBackup>(dataCollection.AsQueryable<ConfigBackup>());

			// Each DevId is kept once, in order of first appearance. For example, records for
			// devices A, B, A give [A, B].
			var result = bakList.GroupBy(b => b.DevId).Select(g => g.Key);

			return result.ToList();
		}

		/// <summary>
		/// 分页获取有备份文件的设备Id列表
		/// </summary>
		/// <param name="skipCount">跳过的设备数量</param>
		/// <param name="takeCount">取出的设备数量</param>
		/// <param name="itemCount">设备总数</param>
		/// <returns>设备Id列表</returns>
		public static List<string> GetIdsOfHasBackupDevice(int skipCount, int takeCount, out int itemCount)
		{
			// itemCount stays 0 when the read returns null.
			itemCount = 0;
			var devIdList = new List<ConfigBackup>();
			devIdList = MongoDBOP.DBToList<ConfigBackup>(dataCollection.AsQueryable<ConfigBackup>());
			if (devIdList != null)
			{
					var idl = devIdList.GroupBy(c => c.DevId).Select(g => g.Key);
					// idl is deferred, so Count and the paging each group devIdList again.
					// itemCount is the number of distinct devices before paging.
					itemCount = idl.Count();
					// With 25 distinct devices, skip 20 and take 10 return 5 ids while itemCount
					// is 25. A negative skip or take returns every id unpaged.
					if (skipCount >= 0 && takeCount >= 0)
						return idl.Skip(skipCount).Take(takeCount).ToList();
					else
						return idl.ToList();
			}
					
			return null;
		}
	}

	/// <summary>
	/// One stored backup. The driver hands CreateTime back as local time because of its Kind
	/// option, although Save stamps it in universal time.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class ConfigBackup
	{
		/// <summary>
		/// string类型的_id（Mongo ObjectId）
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string _id { get; set; }

		/// <summary>
		/// 设备ID
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string DevId { get; set; }

		/// <summary>
		/// 创建备份任务的时间
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		[MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// 上传的配置文件名
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string FileName { get; set; }

		/// <summary>
		/// 备份说明
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string Description { get; set; }

		/// <summary>
		/// bak文件的md5校验码
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string MD5 { get; set; }

        /// <summary>
        /// 是否手动备份
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Manual { get; set; }
	}
    
    /// <summary>
    /// Per-device backup summary. LastBackupTime is nullable, so a device that has no backup can
    /// carry no time.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class DeviceBakRet
    {
        [System.Runtime.Serialization.DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DevName { get; set; }

        /// <summary>
        /// 设备IP
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DevIP { get; set; }
        /// <summary>
        /// 排序设备IP
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public uint SortDevIP { get; set; }
        /// <summary>
        /// 设备MAC
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DevMac { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DevType { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string DevModel { get; set; }
        /// <summary>
        /// 上次备份时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? LastBackupTime { get; set; }
        /// <summary>
        /// 绑定备份配置任务的数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TaskCount { get; set; }
        /// <summary>
        /// 备份总数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int BackupCount { get; set; }
    }

    /// <summary>
    /// Pairs a stored file's Id with its Name.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class FileStoreInfo
    {
        /// <summary>
        /// 文件Id
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Id { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
    }
}
