/*
 * Stores dashboard canvases in "Pnl_Canvas". Save inserts them with a generated id and Update
 * rewrites them by id. Queries return canvases by id, by user group, or all of them. Every method
 * shares the static collection bound by the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using System.Linq.Expressions;

namespace RennoNor.MitaLix.CoreServerData
{
	public class PanelCanvasAccess
	{
		/// <summary>
		/// 类型为PanelCanvas的集合
		/// </summary>
		private static MongoCollection<PanelCanvas> dataCollection;

		static PanelCanvasAccess()
		{
			SetDataCollection();
		}
		/// <summary>
		/// 设置PanelCanvasAccess类中所使用的dataCollection对象
		/// </summary>
		public static void SetDataCollection()
		{
			dataCollection = DataBaseConfig.DataBase.GetCollection<PanelCanvas>("Pnl_Canvas");
		}
		/// <summary>
		/// 将PanelCanvas对象保存到数据库
		/// </summary>
		/// <param name="cav">PanelCanvas对象</param>
		public static void Save(PanelCanvas cav)
		{
			// A null canvas is ignored.
			if (cav != null)
			{
				if (string.IsNullOrEmpty(cav._id))
					cav._id = Helper.GetMongoId();
				MongoDBOP.DBInsert<PanelCanvas>(dataCollection, cav);
			}
		}
		/// <summary>
		/// 根据_id修改PanelCanvas对象的属性值
		/// </summary>
		/// <param name="cav">要修改的PanelCanvas对象</param>
		public static void Update(PanelCanvas cav)
		{
			if (cav != null && !string.IsNullOrEmpty(cav._id))
			{
				// 根据_id来修改PanelCanvas对象的属性值
				MongoDBOP.DBSave<PanelCanvas>(dataCollection, cav);
			}
		}
		/// <summary>
		/// 根据画布Id（cavIds）获取画布对象
		/// </summary>
		/// <param name="cavIds">String类型的List集合，元素为画布Id</param>
		/// <returns>画布集合</returns>
		public static List<PanelCanvas> GetCanvasByIds(List<string> cavIds)
		{
			// A null id list returns null. An empty list queries the database and returns whatever
			// matches nothing, unlike the overload below.
			if (cavIds != null)
			{
				var query = dataCollection.AsQueryable<PanelCanvas>().Where(cav => cavIds.Contains(cav._id));
				if (query != null)
					return MongoDBOP.DBToList<PanelCanvas>(query);
			}
			return null;
		}

		/// <summary>
		/// 根据画布的Id和用户组的Id获取画布
		/// </summary>
		/// <param name="cavIds">画布Id的集合</param>
		/// <param name="usrGrpId">用户组的Id</param>
		/// <returns>画布集合</returns>
		public static List<PanelCanvas> GetCanvasByIds(List<string> cavIds, string usrGrpId)
		{
			// Requires a non-empty id list and a group id. Otherwise the result is null.
			if (cavIds != null && cavIds.Any() && !string.IsNullOrEmpty(usrGrpId))
			{
				// Both conditions must hold, so a listed canvas that belongs to another group is
				// left out.
				var query = dataCollection.AsQueryable<PanelCanvas>().Where(cav => cav.UsrGrpId == usrGrpId && cavIds.Contains(cav._id));
				if (query != null)
					return MongoDBOP.DBToList<PanelCanvas>(query);
			}
			return null;
		}

		/// <summary>
		/// 获取所有的画布
		/// </summary>
		/// <returns>画布集合</returns>
		public static List<PanelCanvas> GetAllCanvas()
		{
			// Returns the whole collection, unfiltered and in no set order.
			return MongoDBOP.DBToList<PanelCanvas>(dataCollection.AsQueryable<PanelCanvas>());
		}


		/// <summary>
		/// 获取某用户组的所有画布
		/// </summary>
		/// <param name="usrGrpId">用户组Id</param>
		/// <returns>某用户组的所有画布</returns>
		public static List<PanelCanvas> GetAllCanvasByUserId(string usrGrpId)
		{
			if (!string.IsNullOrEmpty(usrGrpId))
			{
				// The newest canvas comes first, ordered by CreateDate.
				var query = dataCollection.AsQueryable<PanelCanvas>().Where(p => p.UsrGrpId == usrGrpId)
					.OrderByDescending(p => p.CreateDate);
				return MongoDBOP.DBToList<PanelCanvas>(query);
			}
			return null;
		}
	}
}
