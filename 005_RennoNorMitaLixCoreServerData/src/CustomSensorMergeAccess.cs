using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization;
using RennoNor.VeldeTia.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CustomSensorMergeAccess
    {
        #region Others Method

        /// <summary>
        /// Any MergeType other than HalfHour, TwoH or Day leaves the name empty, so the driver is
        /// asked for a collection with an empty name.
        /// </summary>
        private static MongoCollection<CustomSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            var tablename = "";
            if (mergeMode == MergeType.HalfHour)
            {
                tablename = "Snr_Custom_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                tablename = "Snr_Custom_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                tablename = "Snr_Custom_Day";
            }

            return DataBaseConfig.DataBase.GetCollection<CustomSensorMerge>(tablename);
        }
        #endregion
    }
}
