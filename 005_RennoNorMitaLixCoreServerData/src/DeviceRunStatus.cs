/*
 * Three run states: Online 0, Offline 1, Unknown 2. Plain enum with no data contract attributes.
 */
using System.ServiceProcess;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    public enum DeviceRunStatus
    {
        
        Online,
        
        Offline,

        Unknown
        
    }
}
