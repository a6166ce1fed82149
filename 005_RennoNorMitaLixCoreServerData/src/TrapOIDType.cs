using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// What an OID in a trap map stands for: the trap itself or one of its binding variables.
    /// </summary>
    [DataContract]
    public enum TrapOIDType
    {
        [EnumMember]
        TrapOID = 0,
        [EnumMember]
        BindingVariableOID = 1
    }
}
