/*
 * Declares the WCF service contract the agent exposes for licensing. It covers logging on to DLMS,
 * registering serial numbers online or building registration data for offline use, importing the
 * returned activation data, deactivating, and reading licenses for a core MAC. ImportActivateInfo
 * reports failures through its out error string.
 */
using DLMSAPI;
using System.Collections.Generic;
using System.ServiceModel;

namespace RennoNor.VeldeTia.LicenseAgent
{
    [ServiceContract]
    public interface ILicenseManager
    {
        [OperationContract]
        License[] GetLicenses (string coreMAC);

        [OperationContract]
        string LogonDLMS(string dlmsUser, string dmlsPwd);

        [OperationContract]
        string RegisterOnline(List<string> sns, string dlmsUser, string coreMAC);

        [OperationContract]
        string CreateRegisterInfo(List<string> sns);

        [OperationContract]
        bool ImportActivateInfo(string registerBackString, string coreMAC, out string err, bool onlineAtv=true);

        [OperationContract]
        string DeActivateOnline(string guser);

        [OperationContract]
        bool DeActivateOffline();

        [OperationContract]
        License[] GetOfflineLicenses(string activateCode, string coreMAC);


    }
}
