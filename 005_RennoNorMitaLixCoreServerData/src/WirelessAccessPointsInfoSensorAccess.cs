/*
 * Reads wireless access point sensor records from the MongoDB collection Snr_WirelessAP_Real. The
 * static constructor binds the shared collection reference through SetDataCollection before first
 * use. Calling SetDataCollection again rebinds it to whatever DataBaseConfig.DataBase holds at
 * that moment. GetWirelessAccessPointsInfos filters the records by device id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq.Expressions;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WirelessAccessPointsInfoSensorAccess
    {
        //无线设备ap传感器监视对象

        private static MongoCollection<WirelessAccessPointsInfoSensor> dataCollection;

        /// <summary>
        /// 静态构造函数初始化变量
        /// </summary>
        static WirelessAccessPointsInfoSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WirelessAccessPointsInfoSensor>("Snr_WirelessAP_Real");
        }

        public static List<WirelessAccessPointsInfoSensor> GetWirelessAccessPointsInfos(List<string> devIds)
        {
            // A null or empty id list returns null, not an empty list.
            if (devIds == null || devIds.Count <= 0)
            {
                return null;
            }

            var list = dataCollection.AsQueryable<WirelessAccessPointsInfoSensor>().Where(t => devIds.Contains(t.DevId));
            return  list.DBToList();
        }


    }
}
