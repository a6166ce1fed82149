/*
 * Answers the topology view's JSON requests. method=sys and method=cus return node and link lists
 * for the system tree or for a customised topology, and method=save renames a customised topology
 * and returns whether it was found. Both drawings read the group's devices once through
 * GroupDevices, build nodes with DeviceNode, and build links with DeviceLines, which runs the
 * port-link search for each device and keeps each link once. Any other method writes null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    /// <summary>
    /// What the topology view's drawing script draws (js/monitor.js): the nodes of the system topology or of a
    /// customised one, with the images TopoHelper names, and the links between them (method=sys|cus; sys with the id of
    /// a device of the system tree: that device, the devices its links reach and those links);
    /// method=save keeps a customised topology's new name and description.
    /// </summary>
    public class TopoHandler : IHttpHandler, IRequiresSessionState
    {
        private DeviceManagerClient client = DataPool.DevClient;

        public bool IsReusable
        {
            // Returning false gives each request its own handler instance.
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json";
            string method = context.Request["method"];
            string id = context.Request["id"];
            object result = null;
            if (method == "sys")
            {
                result = GetSysTopo(id);
            }
            else if (method == "cus")
            {
                result = GetCusTopo(id);
            }
            else if (method == "save")
            {
                // An unknown id changes nothing, and the reply is false.
                TopoCanvas topo = client.GetTopoById(id);
                if (topo != null)
                {
                    topo.Name = context.Request["name"];
                    topo.Description = context.Request["desc"];
                    client.UpdateTopo(topo, CommonMethods.GetUserContext());
                }
                result = topo != null;
            }
            context.Response.Write(new JavaScriptSerializer().Serialize(result));
        }

        private object GetSysTopo(string id)
        {
            var nodes = new List<object>();
            var lines = new List<object>();
            TreeNodeData root = client.GetSysTopoRootNode(CommonMethods.UserGroupID);
            // Without a root node, both lists come back empty.
            if (root == null)
            {
                return new { nodes, lines };
            }
            Dictionary<string, TopoDevice> devices = GroupDevices();
            // An id that names a device of the group switches to that device's neighbourhood: the
            // device itself plus, once each, every other group device its port links reach. Links
            // are drawn only from that device, so links between its neighbours are left out.
            if (id != null && devices.ContainsKey(id))
            {
                int total;
                List<string> ids = new[] { id }.Concat((client.SearchPortLinkInfo(out total, -1, -1, id, CommonMethods.UserGroupID, null) ?? new List<PortLinkInfo>())
                    .Select(p => p.RemoteDevId).Where(r => r != null && r != id && devices.ContainsKey(r))).Distinct().ToList();
                nodes.AddRange(ids.Select(devId => DeviceNode(devId, devices)));
                lines.AddRange(DeviceLines(ids, new List<string> { id }));
                return new { nodes, lines };
            }
            // Otherwise the whole tree is drawn: the root as core, its children as probes and
            // their children as devices, each joined to its parent by a line with an empty id,
            // followed by the port links among all group devices.
            nodes.Add(new { id = root.Id, type = "core", name = root.Name, ip = root.IP, img = TopoHelper.GetViewPic() });
            foreach (TreeNodeData probe in root.Children ?? new List<TreeNodeData>())
            {
                nodes.Add(new { id = probe.Id, type = "probe", name = probe.Name, ip = probe.IP, img = TopoHelper.GetViewPic() });
                lines.Add(new { id = string.Empty, from = root.Id, to = probe.Id, desc = string.Empty });
                foreach (TreeNodeData dev in probe.Children ?? new List<TreeNodeData>())
                {
                    // A tree device missing from the group's list still gets a node, with only its
                    // id filled in.
                    nodes.Add(DeviceNode(dev.Id, devices));
                    lines.Add(new { id = string.Empty, from = probe.Id, to = dev.Id, desc = string.Empty });
                }
            }
            lines.AddRange(DeviceLines(devices.Keys.ToList()));
            return new { nodes, lines };
        }

        private object GetCusTopo(string topoId)
        {
            var nodes = new List<object>();
            var lines = new List<object>();
            TopoCanvas topo = string.IsNullOrEmpty(topoId) ? null : client.GetTopoById(topoId);
            if (topo == null)
            {
                return new { nodes, lines };
            }
            Dictionary<string, TopoDevice> devices = GroupDevices();
            int count;
            // A device belongs to the topology when one of its canvas views has the topology's id,
            // which costs one service call per group device.
            List<string> ids = devices.Keys.Where(devId => (client.GetCanvasViewOfUser(out count, -1, -1, CommonMethods.UserGroupID, devId, null, false) ?? new List<CanvasView>())
                .Any(c => c._id == topoId)).ToList();
            nodes.AddRange(ids.Select(devId => DeviceNode(devId, devices)));
            lines.AddRange(DeviceLines(ids));
            return new { name = topo.Name, desc = topo.Description, nodes, lines };
        }

        private Dictionary<string, TopoDevice> GroupDevices()
        {
            int pageCount;
            // Devices are keyed by _id, so every id must be distinct, since ToDictionary throws on
            // a duplicate key.
            return (client.GetTopoDeviceByUsrGrpIdExcept(out pageCount, CommonMethods.UserGroupID, -1, -1, null, null) ?? new List<TopoDevice>())
                .ToDictionary(d => d._id);
        }

        private static object DeviceNode(string devId, Dictionary<string, TopoDevice> devices)
        {
            TopoDevice d;
            devices.TryGetValue(devId, out d);
            // An unknown id yields a device with only its id set, so the name, IP and image come
            // from empty fields.
            d = d ?? new TopoDevice { _id = devId };
            return new { id = devId, type = "device", name = d.Name, ip = d.IP, img = TopoHelper.GetDevPic(d.DevL1Class, d.RunStatus) };
        }

        /// <summary>
        /// The links among the devices (those of the devices of from, when given), once each, described by the ports at
        /// their two ends.
        /// </summary>
        private List<object> DeviceLines(List<string> ids, List<string> from = null)
        {
            var lines = new List<object>();
            var seen = new HashSet<string>();
            foreach (string devId in from ?? ids)
            {
                int total;
                foreach (PortLinkInfo p in client.SearchPortLinkInfo(out total, -1, -1, devId, CommonMethods.UserGroupID, null) ?? new List<PortLinkInfo>())
                {
                    // Links with no remote device, or to a device outside ids, are skipped.
                    if (string.IsNullOrEmpty(p.RemoteDevId) || !ids.Contains(p.RemoteDevId))
                    {
                        continue;
                    }
                    // The end whose id sorts first by ordinal comparison goes first, so the same
                    // link seen from either device yields one key. A link from device a port 1 to
                    // device b port 3 reads a|1|b|3 from a, and from b, since b sorts after a, it
                    // is also a|1|b|3.
                    string key = string.CompareOrdinal(devId, p.RemoteDevId) < 0
                        ? devId + "|" + p.PortIndex + "|" + p.RemoteDevId + "|" + p.RemotePortIndex
                        : p.RemoteDevId + "|" + p.RemotePortIndex + "|" + devId + "|" + p.PortIndex;
                    if (seen.Add(key))
                    {
                        lines.Add(new { id = key, from = devId, to = p.RemoteDevId, desc = string.Format("{0} - {1}", p.PortName, p.RemotePortName) });
                    }
                }
            }
            return lines;
        }
    }
}
