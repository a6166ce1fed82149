/*
 * Opens and closes a WCF ServiceHost for LicenseManager as one unit with an IBaseUnit status. Run
 * builds the host on the configured or default address and adds one ILicenseManager endpoint at
 * the base address itself, since its relative address is empty. It then opens the host and reports
 * Ready. Any failure is logged, the host is dropped and the status becomes Error. Stop closes a
 * host only if Run opened it.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using RennoNor.MitaLix.Common;

namespace RennoNor.VeldeTia.LicenseAgent
{
    /// <summary>
    /// Hosts LicenseManager over basic HTTP at the "LicenseManagerAddress" setting.
    /// </summary>
    public class WebServiceUnit : IBaseUnit
    {
        public const string DefaultAddress = "http://127.0.0.1:8733/LicenseAgent/LicenseManager";

        private static readonly WebServiceUnit singleton = new WebServiceUnit();
        private ServiceHost host;

        private WebServiceUnit()
        {
            UnitName = "Web service unit";
            UnitStatus = Status.Stop;
        }

        public static WebServiceUnit Singleton
        {
            get { return singleton; }
        }

        public Status UnitStatus { get; set; }

        public string UnitName { get; set; }

        public void Run()
        {
            try
            {
                string address = ConfigurationManager.AppSettings["LicenseManagerAddress"];
                // A malformed address throws UriFormatException here and ends in the Error branch.
                host = new ServiceHost(typeof(LicenseManager), new Uri(string.IsNullOrEmpty(address) ? DefaultAddress : address));
                // Exact host matching keeps the listener on the address given (127.0.0.1) rather than on every interface.
                host.AddServiceEndpoint(typeof(ILicenseManager), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, string.Empty);
                host.Open();
                UnitStatus = Status.Ready;
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Remind, true);
                // Clearing the host keeps Stop from closing a host that never opened.
                host = null;
                UnitStatus = Status.Error;
            }
        }

        public void Stop()
        {
            if (host != null)
            {
                host.Close();
                host = null;
            }
            UnitStatus = Status.Stop;
        }
    }
}
