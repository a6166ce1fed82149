/*
 * Declares a data-contract subtype of DevSystemInfo that adds no members of its own.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using System.Linq.Expressions;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class APSystemInfo : DevSystemInfo
    {

    }

}
