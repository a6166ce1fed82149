/*
 * Kinds of event value; Number starts at 1, so Bool is 2 and String is 3.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum EventValueType
    {
        [EnumMember]
        Number = 1,

        [EnumMember]
        Bool,

        [EnumMember]
        String
    }
}
