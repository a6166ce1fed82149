/*
 * Data class for a sensor record stored in MongoDB, linked to a device and a user group and
 * carrying the sensor type and an on/off flag.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Xml.Serialization;


using MongoDB.Bson.Serialization.Attributes;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class SensorBaseInfo
    {
        /// <summary>
        /// BsonId makes _id the document key when the record is saved through the MongoDB driver.
        /// </summary>
        [BsonId]
        public string _id { get; set; }

        public string DeviceID { get; set; }

        public string UsrGrpId { get; set; }

        public SensorType SensorType { get; set; }

        /// <summary>
        /// 对应ModuleIndex;PortNumber的值
        /// </summary>
        public string SensorId { get; set; }

        /// <summary>
        /// 设置阀值开关
        /// </summary>
        public bool IsOpen { get; set; }

        public SensorBaseInfo()
        {
        }

        /// <summary>
        /// Only SensorType is set here; the strings stay null and IsOpen stays false.
        /// </summary>
        public SensorBaseInfo(SensorType sensorType)
        {
            SensorType = sensorType;
        }
    }
}
