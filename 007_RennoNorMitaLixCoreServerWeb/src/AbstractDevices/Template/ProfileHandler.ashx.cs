/*
 * Answers an HTTP request with JSON by first saving the posted data field into session, then
 * dispatching on the Type field. Only SetDefault does any work: it asks the shared device-manager
 * client for the content of a ConfigProfile template, identified by the given OID and module name,
 * and writes that content back. Any other or missing Type yields an empty body.
 */
using System;
using System.Web;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template
{
    /// <summary>
    /// Summary description for ProfileHandler
    /// </summary>
    public class ProfileHandler : IHttpHandler, IRequiresSessionState
    {
        DeviceManager.DeviceManagerClient client = DataPool.DevClient;

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            string result = string.Empty;
            context.Response.ContentType = "application/json";

            // This runs before the dispatch, so it happens on every request, including those whose
            // Type is unrecognized.
            CommonMethods.SetSession("SESSION_PROFILEJSONDATA", context.Request["data"]);
            string action = context.Request["Type"];
            string oid = context.Request["OID"];
            string moduleName = context.Request["ModuleName"];

            switch (action)
            {
                case "SetDefault":
                    result = this.SetDefault(oid, moduleName);
                    break;
                default:
                    break;

            }

            context.Response.Write(result);
        }

        private string SetDefault(string strOID, string strModuleName) {
            return client.GetTemplateContent(strOID, DeviceManager.TemplateCategory.ConfigProfile, strModuleName);
        }
    }
}
