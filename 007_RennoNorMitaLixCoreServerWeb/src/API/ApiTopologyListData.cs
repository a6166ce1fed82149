/*
 * Builds the topology overview for the API, made of a system tree of probes and their networks
 * plus a flat list of customized topologies. ToJsonData walks the TreeNodeData tree three levels
 * deep: system, probes, networks. It merges event ids upward, so each probe lists the distinct
 * events of its networks and the system lists the distinct events of its probes. Customized
 * topologies are copied as id, name and events only.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;


namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiTopologyListData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public ApiTopologyInfo data { get; set; }

        public ApiTopologyListData() { }
        public ApiTopologyListData(TreeNodeData sysTreeData, List<TopoCanvasView> cusTopoList, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.ToJsonData(sysTreeData, cusTopoList);
        }

        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiTopologyListData>(this);
        }
        public void ToJsonData(TreeNodeData sysTreeData, List<TopoCanvasView> cusTopoList)
        {
            // Always created, so the JSON has a data object even when both inputs are null or
            // empty.
            data = new ApiTopologyInfo();
            if (sysTreeData != null)
            {
                ApiSystemTopologyInfo sysTopo = new ApiSystemTopologyInfo();
                sysTopo.id = sysTreeData.Id;
                sysTopo.ip = sysTreeData.IP;
                sysTopo.name = sysTreeData.Name;
                sysTopo.events = new List<int>();
                // The system node's Children are read as probes and each probe's Children as
                // networks; levels below the networks are not read.
                List<TreeNodeData> probes = sysTreeData.Children;
                if (probes != null && probes.Any())
                {
                    List<ApiTopologyProbeInfo> pbList = new List<ApiTopologyProbeInfo>();
                    foreach (var item in probes)
                    {
                        ApiTopologyProbeInfo probe = new ApiTopologyProbeInfo();
                        probe.ip = item.IP;
                        probe.name = item.Name;
                        // Starts empty, so a probe without networks reports [] instead of null;
                        // such a probe also gets no networks list.
                        probe.events = new List<int>();
                        List<TreeNodeData> nets = item.Children;
                        if (nets != null && nets.Any())
                        {
                            List<ApiTopologyNetworkInfo> netList = new List<ApiTopologyNetworkInfo>();
                            foreach (var net in nets)
                            {
                                ApiTopologyNetworkInfo network = new ApiTopologyNetworkInfo();
                                network.ip = net.IP;
                                network.id = net.Id;
                                network.name = net.Name;
                                // Refers to the node's own event list. The AddRange below copies
                                // its ids into the probe's separate list, so net.Events itself is
                                // not changed.
                                network.events = net.Events;
                                network.subnet = true;
                                netList.Add(network);
                                if (network.events != null && network.events.Any())
                                {
                                    probe.events.AddRange(network.events);
                                }
                            }
                            probe.networks = netList;
                            // Removes duplicates gathered from several networks. For example,
                            // networks with events [1,2] and [2,3] give the probe [1,2,3].
                            probe.events = probe.events.Distinct().ToList();
                        }
                        pbList.Add(probe);
                        if (probe.events != null && probe.events.Any())
                        {
                            sysTopo.events.AddRange(probe.events);
                        }
                    }
                    sysTopo.probes = pbList;
                    // Same merge one level up: probes with [1,2,3] and [3,4] give the system
                    // [1,2,3,4]. When the system has no probes, sysTopo.probes stays unset and
                    // events stays empty.
                    sysTopo.events = sysTopo.events.Distinct().ToList();
                }
                this.data.systemTopology = sysTopo;
            }
            // customizedTopology stays null when the list is null or empty. Event lists are
            // assigned by reference, not copied.
            if (cusTopoList != null && cusTopoList.Any())
            {
                List<ApiCustomizedTopologyInfo> cusList = new List<ApiCustomizedTopologyInfo>();
                foreach (var item in cusTopoList)
                {
                    ApiCustomizedTopologyInfo cus = new ApiCustomizedTopologyInfo();
                    cus.id = item._id;
                    cus.name = item.Name;
                    cus.events = item.Events;
                    cusList.Add(cus);
                }
                this.data.customizedTopology = cusList;
            }
        }
    }
}
