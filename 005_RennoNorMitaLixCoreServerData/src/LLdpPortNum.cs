/*
 * Describes an LLDP port entry that ties a device's LLDP port number and port id to its interface
 * index, name, description, physical address and alias. Entries are inserted one at a time into
 * the Topo_LLdpPortNum collection. The access class binds that collection once, in its static
 * constructor.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Lldp 端口序号的集合
    /// </summary>
    public class LLdpPortNum
    {
        public string _id { get; set; }
        public string DevId { get; set; }
        public int PortNum { get; set; }
        public string PortId { get; set; }
        public int IfIndex { get; set; }
        public string IfName { get; set; }
        public string IfDescr { get; set; }
        public string ifPhysAddress { get; set; }
        public string ifAlias { get; set; }
    }
    public class LLdpPortNumAccess
    {
        private static MongoCollection<LLdpPortNum> dataCollection;
        static LLdpPortNumAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<LLdpPortNum>("Topo_LLdpPortNum");
        }
        public static void SaveInfo(LLdpPortNum info)
        {
            if (info != null)
            {
                // A preset id is kept; only an empty one gets a new Mongo id, so every insert
                // carries a key.
                if (string.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, info);
            }
        }
    }
}
