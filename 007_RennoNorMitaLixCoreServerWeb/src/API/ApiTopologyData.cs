/*
 * Declares the topology tree returned to clients: a list of customized topologies next to one
 * system topology, which nests probes and then networks. Every level carries an events list of
 * integers.
 */
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiTopologyInfo
    {
        //customizedTopo
        public List<ApiCustomizedTopologyInfo> customizedTopology { get; set; }
        //systemTopo
        public ApiSystemTopologyInfo systemTopology { get; set; }
    }

    //各个customizedTopo共通
    public class ApiCustomizedTopologyInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public List<int> events { get; set; }
    }

    //System topo
    public class ApiSystemTopologyInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string ip { get; set; }
        public List<int> events { get; set; }
        public List<ApiTopologyProbeInfo> probes { get; set; }
    }

    /// <summary>
    /// Probes have no id field, so name and ip are the only ways to tell them apart.
    /// </summary>
    public class ApiTopologyProbeInfo
    {
        public string name { get; set; }
        public string ip { get; set; }
        public List<int> events { get; set; }
        public List<ApiTopologyNetworkInfo> networks { get; set; }
    }

    public class ApiTopologyNetworkInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string ip { get; set; }
        public List<int> events { get; set; }
        /// <summary>
        /// Networks are the leaves of the tree: they hold no further children, only this subnet
        /// flag beside their events.
        /// </summary>
        public bool subnet { get; set; }
    }
}
