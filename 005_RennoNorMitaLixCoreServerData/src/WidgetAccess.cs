/*
 * Static access to dashboard widgets in the "Dsh_Widget" MongoDB collection, bound from
 * DataBaseConfig.DataBase by the static constructor. Save inserts a widget, giving it a new Mongo
 * id when it has none. Update saves only widgets that already have an id, and widgets can be read
 * by dashboard id.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    //Widget操作类
    public class WidgetAccess
    {
        static MongoCollection<Widget> dataCollection;

        // 构造函数
        static WidgetAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Widget>("Dsh_Widget");
        }
        //保存
        public static void Save(Widget wdg)
        {
            if (wdg != null)
            {
                if (string.IsNullOrEmpty(wdg._id))
                {
                    wdg._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<Widget>(dataCollection, wdg);
            }
        }

        //更新窗体
        public static void Update(Widget wdg)
        {
            // Widgets lacking an id are ignored, so Update never assigns a new id the way Save
            // does.
            if (wdg != null)
                if (!string.IsNullOrEmpty(wdg._id))
                {
                    MongoDBOP.DBSave<Widget>(dataCollection, wdg);
                }
        }

        public static List<Widget> GeWidgetByDashId(string dashId)
        {
            if (!string.IsNullOrEmpty(dashId))
            {
                // The match uses DashId.Contains(dashId) rather than equality; a null or empty
                // dashId returns null without querying.
                IQueryable<Widget> query = from u in dataCollection.AsQueryable<Widget>()
                                   where u.DashId.Contains(dashId)
                                   select u;

                return MongoDBOP.DBToList<Widget>(query);
            }
            return null;
        }
    }
}
