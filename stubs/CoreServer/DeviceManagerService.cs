// Part of the CoreServer stand-in (see Program.cs): the service class behind IDeviceManager; its
// operations stand in the DeviceManagerService.*.cs files, one per area of the site.
using System.ServiceModel;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace CoreServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public partial class DeviceManagerService : IDeviceManager
    {
    }
}
