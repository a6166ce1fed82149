/*
 * Writes spanning-tree port records into the Topo_Dot1dStpPort collection. The static constructor
 * binds the collection on first use. SaveInfo ignores a null record and gives an empty _id a new
 * value before inserting.
 */
using System;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class Dot1dStpPortAccess
    {
        #region 数据库操作

        private static MongoCollection<Dot1dStpPort> dataCollection;

        static Dot1dStpPortAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            // Reads DataBaseConfig.DataBase at call time, so calling this again rebinds later
            // saves.
            dataCollection = DataBaseConfig.DataBase.GetCollection<Dot1dStpPort>("Topo_Dot1dStpPort");
        }

        public static void SaveInfo(Dot1dStpPort info)
        {
            if (info != null)
            {
                if (String.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert(dataCollection, info);
            }
        }

        #endregion
    }
}
