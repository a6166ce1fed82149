/*
 * Links a device to a topology and a user group by id.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class TopoDevRelation
    {
        public string _id{get;set;}
        public string TopoId{get;set;}
        public string UsrGrpId {get;set;}
        public string DevId{get;set;}
    }
}
