/*
 * Serves license operations as plain text, with the method field choosing the action. The actions
 * call the shared device-manager client to allocate, apply or release activation codes, to report
 * a probe's node usage, or to reset a probe and report license counts. Each action parses its own
 * request fields, builds a small JSON string by hand, and turns any exception into a fixed
 * fallback reply. exportCodes and unknown methods leave the body empty.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    /// <summary>
    /// Summary description for LicenseHandler
    /// </summary>
    public class LicenseHandler : IHttpHandler, IRequiresSessionState
    {
        private DeviceManagerClient client = DataPool.DevClient;

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string method = context.Request["method"];
            string ret = string.Empty;
            switch (method)
            {
                case "exportCodes":
                    break;
                case "assignAtvCode":
                    ret = AssignAtvCode(context);
                    break;                
                case "applyCodes":
                    ret = ApplyAtvCodeToProbe(context);
                    break;
                case "getNodeInProbe":
                    ret = GetDevsInProbe(context);
                    break;
                case "releaseCodes":
                    ret = ReleaseAtvCode(context);
                    break;
                case "resetProbe":
                    ret = ResetProbe(context);
                    break;
            }
            context.Response.Write(ret);
        }

        /// <summary>
        /// 分配ATV
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string AssignAtvCode(HttpContext context)
        {
            // para holds names joined by Constant.SplitMark, and empty pieces are dropped. When
            // para is missing, names stays null and the reply becomes the empty JSON array through
            // the catch.
            string para = context.Request["para"];
            List<string> names = null;
            if (!string.IsNullOrEmpty(para))
            {
                names = para.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            try
            {
                StringBuilder res = new StringBuilder();
                res.Append("[");
                List<string> fetchSNs = new List<string>();
                // Requests one code per name, then pairs them by position; for example, names A,B
                // and codes X,Y give [{"name":"A","code":"X"},{"name":"B","code":"Y"}].
                if (client.AllocationProbeSN(out fetchSNs, names.Count) && fetchSNs != null && fetchSNs.Any())
                {
                    int nCount = fetchSNs.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        res.Append("{");
                        // Only the name is escaped through FormatMsgForJson; the code is written
                        // exactly as the client returned it.
                        res.Append(string.Format("\"name\":\"{0}\",\"code\":\"{1}\"",CommonMethods.FormatMsgForJson(names[i],false), fetchSNs[i]));
                        res.Append("},");
                    }
                    // Drops the trailing comma after the last object. This line is reached only
                    // when at least one entry was appended, so the opening bracket is never
                    // removed.
                    res.Remove(res.Length - 1, 1);
                }
                // When allocation fails or returns no codes, the reply is [].
                res.Append("]");
                return res.ToString();
            }
            catch(Exception ex)
            {
                return Constant.EmptyJsonArr;
            }
        }

        /// <summary>
        /// 把分配的ATV应用到探针
        /// </summary>
        private string ApplyAtvCodeToProbe(HttpContext context)
        {
            string codes = context.Request["codes"];
            string names = context.Request["names"];
            // Either list stays null when its field is empty, and it is passed to ApplySN in that
            // state.
            List<string> lCodes = null;
            List<string> lNames = null;
            if (!string.IsNullOrEmpty(codes))
            {
                lCodes = codes.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            if (!string.IsNullOrEmpty(names))
            {
                lNames = names.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            try
            {
                client.ApplySN(lNames, lCodes);
                // Success is reported whenever the call does not throw; nothing else about its
                // outcome is checked.
                return Constant.Success;
            }
            catch(Exception ex)
            {
                return Constant.Error;
            }
        }

        /// <summary>
        /// 释放分配的ATV
        /// </summary>
        private string ReleaseAtvCode(HttpContext context)
        {
            List<string> lCodes = null;
            string codes = context.Request["codes"];            
            if (!string.IsNullOrEmpty(codes))
            {
                lCodes = codes.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            try
            {
                // As with applying codes, any call that completes without throwing is reported as
                // Success.
                client.ReleaseSN(lCodes);
                return Constant.Success;
            }
            catch(Exception ex)
            {
                return Constant.Error;
            }
        }

        /// <summary>
        /// 根据探针ID获取NVR的使用情况
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetDevsInProbe(HttpContext context)
        {
            string pid = context.Request["pid"];
            try
            {
                ProbeInfo probeInfo = client.GetProbeInfoById(pid);
                StringBuilder res = new StringBuilder();
                res.Append("{");
                if (probeInfo != null)
                {
                    // An inactive probe reports -1 instead of its count, so an active probe using
                    // 3 nodes gives {"nodeInUse":3}. A null probe gives {}.
                    res.Append(string.Format("\"nodeInUse\":{0}", probeInfo.Active ? probeInfo.NodeInUse : -1));
                }
                res.Append("}");
                return res.ToString();
            }
            catch (Exception ex)
            {
                return Constant.EmptyJsonObj;
            }
        }

        /// <summary>
        /// 根据探针ID重置探针并返回授权使用情况
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string ResetProbe(HttpContext context)
        {
            try
            {
                StringBuilder res = new StringBuilder();
                res.Append("{");

                string pid = context.Request["pid"];
                // The release runs before the counts are read, so the reported figures already
                // reflect the reset.
                client.ReleaseProbe(pid);

                CoreSysInfo coreInfo = client.GetCoreSysInfo();
                // A null license list is treated as zero assigned probes.
                List<ProbeInfo> probes = client.GetProbeLicenseInfos() ?? new List<ProbeInfo>();
                // When core info is null, the reply is {} even though the release has already run.
                if (coreInfo != null)
                {
                    int nCount = client.GetCanAllocationProbeSNCount();
                    // atvCount is the core's ProbeCount, assignCount the number of licensed
                    // probes, and allocationCount the number of codes still allocatable. All three
                    // are written as JSON strings.
                    res.Append(string.Format("\"result\":\"{0}\",\"atvCount\":\"{1}\",\"assignCount\":\"{2}\",\"allocationCount\":\"{3}\"", Constant.Success, coreInfo.ProbeCount, probes.Count, nCount));
                }
                res.Append("}");
                return res.ToString();
            }
            catch (Exception ex)
            {
                return Constant.EmptyJsonObj;
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
