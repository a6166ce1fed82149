/*
 * Starts and identifies the license agent. Run starts diagnostics and configuration, then starts
 * the database unit and the web service unit in that order. Only when both report Ready does it
 * store the machine's first IPv4 address and first MAC in a key-value store. The shared singleton
 * can then report whether a given MAC belongs to this machine. A private routine can rewrite a
 * core server's client endpoint in its XML config and restart that Windows service.
 */
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Xml;
using System.Diagnostics;
using System.Threading;

namespace RennoNor.VeldeTia.LicenseAgent
{
    public class AgentService
    {
        /// <summary>
        /// Units in start order, filled by InitUnitList and walked by index in StartUnit.
        /// </summary>
        private List<IBaseUnit> units = new List<IBaseUnit>();
        /// <summary>
        /// Created once by the static initializer; with the private constructor this is the only
        /// instance, reached through Singleton.
        /// </summary>
        private static AgentService agentUnit = new AgentService();
        private AgentService() { }

        public static AgentService Singleton
        {
            get{
                return agentUnit;
            }
        }

        /// <summary>
        /// Set only by InitAgentInfo, and only when the helper returns at least one address; until
        /// then it is null.
        /// </summary>
        public List<string> MACs { get; private set; } 
        public string MainMAC {
            get
            {
                // Returns the first collected MAC, or null before InitAgentInfo has filled MACs.
                if (MACs != null && MACs.Any())
                {
                    return MACs.First();
                }

                return null;
            }
        }
        public string MainIP { get; set; }

        public void Run()
        {
            try
            {
                // Diagnostics start first so that exceptions from the later steps can be written
                // in the catch below.
                Diagnose.Singleton.StartDiagnose();
                CoreConfig.Singleton.Init();
                InitUnitList();
                // Starts every unit from index 0 up to Count; agent info is recorded only when all
                // units reached Ready.
                if (StartUnit(0, units.Count))
                {
                    InitAgentInfo();
                    Diagnose.Singleton.PrintMsgOnScreen("License agent is ready");
                }
            }
            catch (Exception e)
            {
                // Any exception is reported rather than rethrown, so Run returns normally even
                // when startup failed.
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Remind, true);
            }
        }

        public void Stop()
        {
            // Stops the web service unit, then clears the diagnostics started in Run.
            WebServiceUnit.Singleton.Stop();
            Diagnose.Singleton.ClearDiagnose();
        }

        /// <summary>
        /// With nosplit set, each local address has ':' and '-' removed before comparing, so
        /// "AA-BB-CC" matches "AABBCC". The given address is upper-cased first. Throws if MACs is still null.
        /// </summary>
        public bool MacInLocal(string mac, bool nosplit)
        {
            if (!string.IsNullOrEmpty(mac))
            {
                mac = mac.ToUpper();
                foreach (string m in this.MACs)
                {
                    if (nosplit)
                    {
                        string nm = GetNoSplitMac(m);
                        if(mac == nm)
                            return true;
                    }
                    else
                    {
                        // Without nosplit, the local entry is compared exactly against the
                        // upper-cased input, case and separators included.
                        if (m == mac)
                            return true;
                    }
                }
            }
            return false;
        }

        private string GetNoSplitMac(string mac)
        {
            if (string.IsNullOrEmpty(mac)) 
                return null;

            // Example: "aa:bb-cc" becomes "aabbcc"; case is kept, so a lower-case local address
            // never equals the upper-cased input.
            return mac.Replace(":", "").Replace("-", "");
        }

        private void InitUnitList()
        {
            // The DB unit is added first so that StartUnit, which runs by index, starts it before
            // the web service unit.
            units.Add(DBUnit.Singleton);
            units.Add(WebServiceUnit.Singleton);
        }

        private bool StartUnit(int fromUnit, int toUnit)
        {
            bool result = true;
            // Indexes are half-open, fromUnit inclusive and toUnit exclusive; when fromUnit is
            // greater than toUnit nothing runs and the result stays true.
            if (fromUnit <= toUnit)
            {
                for (int i = fromUnit; i < toUnit; i++)
                {
                    IBaseUnit unit = units[i];
                    unit.Run();
                    // Any status other than Ready fails the run, and the break leaves later units
                    // unstarted: with two units, a failing DB unit means the web service unit
                    // never runs.
                    if (unit.UnitStatus == Status.Ready)
                    {
                        Diagnose.Singleton.PrintMsgOnScreen(string.Format("{0} is ready", unit.UnitName));
                    }
                    else
                    {
                        result = false;
                        Diagnose.Singleton.PrintMsgOnScreen(string.Format("{0} is error", unit.UnitName));
                        break;
                    }
                }
            }
            return result;
        }

        public void InitAgentInfo()
        {
            var ips = MachineInfoHelper.GetV4IP();
            if(ips != null && ips.Any())
            {
                // Takes the first IPv4 address; when none is found, MainIP keeps its earlier
                // value.
                MainIP = ips.FirstOrDefault();
            }

            var macs = MachineInfoHelper.GetMACInfo();
            if (macs != null && macs.Any())
            {
                MACs = macs;
            }

            // Blocks the calling thread, polling once a second, until the database exists; Run
            // prints its ready message only after this write.
            while (true)
            {
                if (DataPairAccess.DBExists())
                {
                    // Stored under the agent-info key with the IP as value and the main MAC as the
                    // extra field; either may be null if nothing was found.
                    DataPairAccess.SaveOrUpdate(new DataPair
                    {
                        Key = Constant.LKAgentInfo,
                        Value = MainIP,
                        Para = MainMAC
                    });
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }
        }

        [Obsolete("不再操作core server")]
        private void InitCoreConfig(string agentIP)
        {
            try
            {
                // A missing agent IP falls back to loopback, so the built address equals the
                // loopback entry already in the accepted list.
                if (string.IsNullOrEmpty(agentIP))
                {
                    agentIP = "127.0.0.1";
                }
                string root = CommonUtils.GetDViewRootPath();
                root = Path.Combine(root, "Core");
                string filepath = Path.Combine(root, "RennoNor.VeldeTia.CoreServer.exe.config");
                XmlDocument xmlDoc = new XmlDocument();
                // Resets attributes such as read-only so that the later Save can write the file.
                File.SetAttributes(filepath, FileAttributes.Normal);
                xmlDoc.Load(filepath);
                if (xmlDoc != null)
                {
                    XmlNodeList clients = xmlDoc.GetElementsByTagName("client");
                    if (clients != null)
                    {
                        bool isModify = false;
                        foreach (XmlNode node in clients[0].ChildNodes)
                        {
                            if (node.Attributes["name"].InnerXml == "BasicHttpBinding_ILicenseAgent")
                            {
                                string t = string.Format("http://{0}/LicenseAgent/LicenseManager", agentIP);
                                var resultIP = new List<string>();
                                resultIP.Add("http://localhost/LicenseAgent/LicenseManager");
                                resultIP.Add("http://127.0.0.1/LicenseAgent/LicenseManager");
                                resultIP.Add(t);
                                // An address that is not the localhost, loopback or agent-IP form
                                // is replaced by the first, localhost, form; the loop stops at
                                // that first rewrite.
                                if (!resultIP.Contains(node.Attributes["address"].InnerXml))
                                {
                                    node.Attributes["address"].InnerXml = resultIP.FirstOrDefault();
                                    isModify = true;
                                    break;
                                }
                            }
                        }
                        if (isModify)
                        {
                            // The config is saved, and the service restarted, only when an address
                            // was rewritten.
                            xmlDoc.Save(filepath);
                            var service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "DView7CoreServer");
                            if (service != null && service.Status == ServiceControllerStatus.Running)
                            {
                                // Stop returns without waiting; the restart goes through a hidden
                                // cmd process that runs sc start for the same service name.
                                service.Stop();

                                var startProcess = new ProcessStartInfo();
                                startProcess.WindowStyle = ProcessWindowStyle.Hidden;
                                startProcess.FileName = "cmd.exe";
                                startProcess.Arguments = "/C sc start " + service.ServiceName;
                                var restartprocess = new Process { StartInfo = startProcess };
                                restartprocess.Start();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Remind, true);
            }
        }
    }
}
