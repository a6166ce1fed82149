/*
 * Declares the stored shape of an LLdpLinkInfo link between a source and a destination device, and
 * a Dot1dBasePort record that pairs a device's PortIndex with an IfIndex. It also declares the
 * static access class that writes those port records to the Topo_Dot1dBasePort collection.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class LLdpLinkInfo
    {
        public string _id { get; set; }
        public string pbsn { get; set; }
        public string srcDevId { get; set; }
        /// <summary>
        /// The ports on each side are ints, while LocalPortNum and the Rem fields are kept as
        /// strings.
        /// </summary>
        public int srcPort { get; set; }
        public string dstDevId { get; set; }

        public int dstPort { get; set; }
        
        public string LocalPortNum { get; set; }
        public string RemChassisId { get; set; }
        public string RemChassisIdSubtype { get; set; }
        public string RemPortIdSubtype { get; set; }
        public string RemPortId { get; set; }

        public string RemChassisIdVal { get; set; }
        public string RemPortIdVal { get; set; }

    }

    public class Dot1dBasePortAccess
    {
        private static MongoDB.Driver.MongoCollection<Dot1dBasePort> dataCollection;
        static Dot1dBasePortAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Dot1dBasePort>("Topo_Dot1dBasePort");
        }

        public static void SaveInfo(Dot1dBasePort info)
        {
            if (info!=null)
            {
                // A caller-set _id is kept, and only a null or empty one gets a new id.
                if (string.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, info);
            }
        }

        /// <summary>
        /// Unlike SaveInfo, this assigns no id. A null record, or one whose _id is null or empty,
        /// is ignored, and every other record goes through DBSave rather than DBInsert.
        /// </summary>
        public static void UpdateInfo(Dot1dBasePort info)
        {
            if (info != null && !string.IsNullOrEmpty(info._id))
            {
                MongoDBOP.DBSave(dataCollection,info);
            }
        }


    }

    public class Dot1dBasePort
    {
        public string _id { get; set; }
        public string DevId { get; set; }
        public int PortIndex { get; set; }
        public int IfIndex { get; set; }
    }
}
