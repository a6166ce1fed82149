using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServer
{
    /// <summary>
    /// 开关状态: On, Off, or NotSupport when the device lacks the function.
    /// </summary>
    [DataContract]
    public enum FunctionStatus
    {
        [EnumMember]
        Fifth = 0,
        [EnumMember]
        NotSupport = 1,
        [EnumMember]
        Off = 2,
        [EnumMember]
        On = 3,
        [EnumMember]
        Unknown = 4
    }
}
