/*
 * Answers a request whose "method" parameter is "searchKeyword" with a hand-built JSON-style text
 * object listing the trap mappings that match a keyword. ProcessRequest reads the parameters,
 * hands the keyword to GetTrapDescData and writes the result. Any other non-empty method writes an
 * empty body, and a missing method writes nothing. GetTrapDescData runs a blur search over the
 * trap OID and its description through the shared device manager client. It then joins up to 20
 * hits as "desc(oid)" into one comma-separated value.
 */
using System;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    /// <summary>
    /// MonitorLogsHandler 的摘要说明
    /// </summary>
    public class MonitorLogsHandler : System.Web.IHttpHandler
    {
        /// <summary>
        /// Taken from DataPool when the handler is created; since IsReusable returns false, ASP.NET
        /// builds a new handler, and reads this field again, for each request.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        public void ProcessRequest(System.Web.HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string method = context.Request["method"];
            string rs = string.Empty;
            if (!string.IsNullOrEmpty(method))
            {
                if (method.Equals("searchKeyword"))
                {
                    string keyword = context.Request["keyword"];
                    rs = GetTrapDescData(context, keyword);
                }

                context.Response.Write(rs);
            }
        }

        private string GetTrapDescData(System.Web.HttpContext context, string keyword)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            try
            {
                // The success flag is written before the search runs, so an empty keyword yields
                // just {"rs":"success"} with no count or data members.
                sb.Append("\"rs\":").Append("\"success\"");
                if (!string.IsNullOrEmpty(keyword))
                {
                    int totalRecord;
                    const int pageindex = 1;
                    const int pageSize = -1;
                    SearchHelper sh = new SearchHelper();
                    sh.BlurSearchFileds = new List<string> { "TrapOID", "TrapOIDDesc" };
                    sh.BlurSearchValue = keyword;
                    sh.SortFiled = "TrapOIDDesc";
                    sh.BlurSearchNoCheckNullStr = true;
                    // Page index 1 and page size -1 are passed as given; the total record count
                    // returned through the out parameter is not used here.
                    List<TrapMap> filterCol = client.GetTrapMapList(out totalRecord, pageindex, pageSize, sh);
                    if (filterCol != null && filterCol.Any())
                    {
                        // The count is taken before the list is cut to 20 entries, so it can
                        // exceed what data lists: 35 hits give "count":"35" and 20 names.
                        sb.Append(",\"count\":").Append("\"").Append(filterCol.Count).Append("\"");
                        filterCol = filterCol.Take(20).ToList();

                        sb.Append(",\"data\":").Append("\"");
                        for (int i = 0; i < filterCol.Count; i++)
                        {
                            TrapMap map = filterCol[i];
                            // Description and OID are inserted as they are, with no escaping,
                            // between the quotes of the data value.
                            sb.Append(string.Format("{0}({1})", map.TrapOIDDesc, map.TrapOID));
                            if (i != filterCol.Count - 1)
                            {
                                sb.Append(",");
                            }
                        }
                        sb.Append("\"");
                    }
                }

            }
            catch (Exception)
            {
                sb.Append("\"rs\":").Append("\"failed\"");
            }

            sb.Append("}");
            return sb.ToString();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
