/*
 * Finds the six monitored Windows services by name and hands them out paired with a MonitorType. A
 * lazily created singleton holds the instance. Run builds the per-type Service list and sets the
 * unit state, and Stop resets it. GetAllToStopService fixes the stop order, and the start, running
 * and stopped lists are all derived from it. Each service property asks the service control
 * manager again, so it returns new controller objects on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using RennoNor.MitaLix.Common;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// 服务管理类
    /// </summary>
    public class ServiceManage : IBaseUnit
    {
        /// <summary>
        /// Set by Init to one Service per type except None and All; it stays null until Run first
        /// reaches Init.
        /// </summary>
        private List<Service> services = null;
        /// <summary>
        /// Private, so instances come only from Singleton.
        /// </summary>
        private ServiceManage()
        {
            this.UnitName = "ServiceManage";
        }
        /// <summary>
        /// An exception from Init is caught: its message goes to UnitError, the state becomes Error
        /// and the exception is logged.
        /// </summary>
        public override void Run()
        {
            try
            {
                Init();
                State = UnitState.Ready;
            }
            catch (Exception ex)
            {
                this.UnitError = ex.Message;
                State = UnitState.Error;
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);
            }
        }
        /// <summary>
        /// Only the state and the error text change; the services list is kept, so a later Run does
        /// not rebuild it.
        /// </summary>
        public override void  Stop()
        {
            State = UnitState.Stop;
            this.UnitError = String.Empty;
        }

        private void Init()
        {
            if (services == null)
            {
                services = new List<Service>();
                services.Add(new Service(MonitorType.IIS));
                services.Add(new Service(MonitorType.MongoDB));
                services.Add(new Service(MonitorType.Core));
                services.Add(new Service(MonitorType.LicenseAgent));
                services.Add(new Service(MonitorType.Probe));
                services.Add(new Service(MonitorType.ProbeFile));
            }
        }

        /// <summary>
        /// Each read enumerates every installed service and returns the one whose name matches
        /// exactly, or null when it is not installed.
        /// </summary>
        public ServiceController MongoDBService
        {
            get
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == Constants.MONGO_SERVICE_NAME);
            }
        }
        public ServiceController IISService
        {
            get
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "W3SVC");
            }
        }
        public ServiceController CoreService
        {
            get
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "DView7CoreServer");
            }
        }
        public ServiceController LicenseAgentService
        {
            get
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "DView7LicenseAgentServer");
            }
        }
        public ServiceController ProbeService
        {
            get
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "DViewProbeServer");
            }
        }
        public ServiceController ProbeFileService
        {
            get
            {
                return ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "DViewProbeFileServer");
            }
        }

        private static ServiceManage instance = null;
        /// <summary>
        /// Created on first read and reused after that.
        /// </summary>
        public static ServiceManage Singleton
        {
            get
            {
                if (ServiceManage.instance == null)
                {
                    ServiceManage.instance = new ServiceManage();
                }
                return instance;
            }
        }

        /// <summary>
        /// 启动停止服务的顺序
        /// </summary>
        /// <returns></returns>
        public Dictionary<ServiceController, MonitorType> GetAllToStopService()
        {
            // Filled in stop order (IIS, ProbeFile, Probe, LicenseAgent, Core, MongoDB), skipping
            // services that are not installed. Keys are ServiceController objects and compare by
            // reference, so lookups in the result need these same instances.
            Dictionary<ServiceController, MonitorType> data = new Dictionary<ServiceController, MonitorType>();
            if (IISService != null)
            {
                data.Add(IISService, MonitorType.IIS);
            }
            if (ProbeFileService != null)
            {
                data.Add(ProbeFileService, MonitorType.ProbeFile);
            }
            if (ProbeService != null)
            {
                data.Add(ProbeService, MonitorType.Probe);
            }
            if (LicenseAgentService != null)
            {
                data.Add(LicenseAgentService, MonitorType.LicenseAgent);
            }
            if (CoreService != null)
            {
                data.Add(CoreService, MonitorType.Core);
            }
            if (MongoDBService != null)
            {
                data.Add(MongoDBService, MonitorType.MongoDB);
            }
            return data;
        }
        /// <summary>
        /// 获取启动所有服务的顺序
        /// </summary>
        /// <returns></returns>
        public Dictionary<ServiceController, MonitorType> GetAllToStartService()
        {
            // Reverse walks the stop-order dictionary backwards and ToDictionary rebuilds it,
            // giving MongoDB first and IIS last. This relies on the freshly filled dictionary
            // enumerating in insertion order.
            return GetAllToStopService().Reverse().ToDictionary(t => t.Key, t => t.Value);
        }
        /// <summary>
        /// 正在运行的服务
        /// </summary>
        /// <returns></returns>
        public Dictionary<ServiceController, MonitorType> GetAllRunningServices()
        {
            Dictionary<ServiceController, MonitorType> data = GetAllToStopService();
            // Keeps each service whose status is neither Stopped nor StopPending, so Running,
            // Paused and the pending states count as running.
            data = (from t in data
                    where t.Key.Status != ServiceControllerStatus.Stopped
                            && t.Key.Status != ServiceControllerStatus.StopPending
                    select t).ToDictionary(t => t.Key, t => t.Value);
            return data;
        }
        /// <summary>
        /// 没有运行的服务
        /// </summary>
        /// <returns></returns>
        public Dictionary<ServiceController, MonitorType> GetAllStopedServices()
        {
            Dictionary<ServiceController, MonitorType> data = GetAllToStartService();
            // The complement of the running filter, applied to the start order.
            data = (from t in data
                    where t.Key.Status == ServiceControllerStatus.Stopped
                            || t.Key.Status == ServiceControllerStatus.StopPending
                    select t).ToDictionary(t => t.Key, t => t.Value);
            return data;
        }

        /// <summary>
        /// 根据类型获取服务
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public ServiceController GetServiceByType(MonitorType type)
        {
            ServiceController sc = null;
            // None, All and any other value reach default and return null, as does a type whose
            // service is not installed.
            switch (type)
            {
                case MonitorType.IIS:
                    sc = IISService;
                    break;
                case MonitorType.MongoDB:
                    sc = MongoDBService;
                    break;
                case MonitorType.Core:
                    sc = CoreService;
                    break;
                case MonitorType.LicenseAgent:
                    sc = LicenseAgentService;
                    break;
                case MonitorType.Probe:
                    sc = ProbeService;
                    break;
                case MonitorType.ProbeFile:
                    sc = ProbeFileService;
                    break;
                default:
                    break;
            }
            return sc;
        }
        /// <summary>
        /// 根据服务获取监测类型
        /// </summary>
        /// <param name="sc"></param>
        /// <returns></returns>
        public MonitorType GetMonitorTypeByServiceController(ServiceController sc)
        {
            MonitorType type = MonitorType.None;
            // Matches by ServiceName rather than by instance, because each property returns new
            // controllers. A null controller or an empty name gives None.
            if (sc != null && !String.IsNullOrEmpty(sc.ServiceName))
            {
                // The checks run in this order and the first match wins; for example, a controller
                // named W3SVC yields IIS.
                if (sc.ServiceName == IISService.ServiceName)
                {
                    type = MonitorType.IIS;
                }
                else if (sc.ServiceName == MongoDBService.ServiceName)
                {
                    type = MonitorType.MongoDB;
                }
                else if (sc.ServiceName == LicenseAgentService.ServiceName)
                {
                    type = MonitorType.LicenseAgent;
                }
                else if (CoreService != null && sc.ServiceName == CoreService.ServiceName)
                {
                    type = MonitorType.Core;
                }
                else if (sc.ServiceName == ProbeService.ServiceName)
                {
                    type = MonitorType.Probe;
                }
                else if (sc.ServiceName == ProbeFileService.ServiceName)
                {
                    type = MonitorType.ProbeFile;
                }
            }
            return type;
        }
    }
}
