/*
 * Answers AJAX requests for trap OID validation, and its output is a JSON result that a form
 * validator reads. ProcessRequest dispatches on the method parameter, and only checkOID produces
 * output. GetOIDCheckResult compares the edited value with the current OID, and only a changed
 * value is sent to the device manager client for checking.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Text;
using System.Web;
using System.Web.SessionState;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems {
  /// <summary>
  /// TrapMap设置處理類
  /// </summary>
  public class TrapMapHandler : IHttpHandler, IRequiresSessionState {

    /// <summary>
    /// 用戶端
    /// </summary>
    private DeviceManagerClient client = DataPool.DevClient;

    /// <summary>
    /// 處理請求
    /// </summary>
    /// <param name="context"></param>
    public void ProcessRequest(HttpContext context) {
      string method = context.Request["method"];
      string result = string.Empty;
      // An unknown or missing method writes an empty response body.
      switch (method) {
        case "checkOID":
          result = GetOIDCheckResult(context);
          break;
        default:
          break;
      }
      context.Response.Write(result);
    }

    /// <summary>
    /// 用於檢測OID的編輯是否合法
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    public string GetOIDCheckResult(HttpContext context) {
      // The field id is JavaScript-encoded so that quotes in it cannot break the JSON string that
      // is built below.
      string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
      string newValue = CommonMethods.UnescapeMsg(HttpUtility.HtmlDecode(HttpUtility.HtmlEncode(context.Request["fieldValue"]))).Trim();
      string currOID = CommonMethods.UnescapeMsg(context.Request["currOID"]);
      string oidTypeStr = context.Request["oidType"];

      try {
        TrapOIDType oidType = TrapOIDType.TrapOID;
        // If parsing fails, TryParse resets oidType to the enum's zero value, not to the
        // initializer above.
        Enum.TryParse<TrapOIDType>(oidTypeStr, out oidType);

        StringBuilder jsonBuilder = new StringBuilder();
        jsonBuilder.Append("{");

        //没有更改
        if (currOID.Equals(newValue)) {
          // An unchanged OID is reported as valid without querying the client.
          jsonBuilder.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"true\"]", fieldId, string.Empty));
        } else {
          TrapOIDCompareResult ret = client.CheckTrapOID(newValue, oidType);
          // Unmatched counts as valid and yields "true", while any other result is returned as its
          // enum name for the client-side validator to show.
          jsonBuilder.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, ret == TrapOIDCompareResult.Unmatched ? "true" : ret.ToString()));
        }
        jsonBuilder.Append("}");
        return jsonBuilder.ToString();
      } catch {
        // Any exception during parsing or checking returns the shared empty JSON object instead of
        // a validation array.
        return Constant.EmptyJsonObj;
      }
    }

    /// <summary>
    /// 是否可重用
    /// </summary>
    public bool IsReusable {
      get {
        // false makes ASP.NET create a new handler instance for each request.
        return false;
      }
    }
  }
}
