/*
 * Lists the two account kinds, Loacl and OpenID, as a data contract enum whose serialized values
 * are 0 and 1.
 */
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum AccountType
    {
        /// <summary>
        /// 本地端
        /// </summary>
        [EnumMember]
        Loacl,
        [EnumMember]
        OpenID
    }
}
