/*
 * Builds a Hashtable holding posted profile input: a JSON string kept in session wins and is read
 * only once, otherwise matching form fields are flattened into one string.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template
{
    public class InvokeTemplate
    {
        public static Hashtable SaveInputValue(HttpRequest request)
        {
            Hashtable H = new Hashtable();

            #region 将输入框中的值存储到前台的隐藏域中，以键值对的形式
            string json = CommonMethods.GetSession("SESSION_PROFILEJSONDATA") as string;
            if (!string.IsNullOrEmpty(json))
            {
                H.Add("Json", json);
                // Removing the session entry means the next call falls back to the form fields.
                CommonMethods.RemoveSession("SESSION_PROFILEJSONDATA");
            }
            else
            {
                StringBuilder sb = new StringBuilder();

                foreach (string k in request.Form.Keys)
                {
                    if (k != null && k.Contains(Constant.Profile_DataControl_Prefix))
                    {
                        // A field named prefix+"Name" with value " Bob " is appended as
                        // prefix+"Name:Bob;".
                        sb.Append(k + ":" + request.Form[k].Trim());
                        sb.Append(";");
                    }
                }

                // With no matching keys, "Page" still gets an empty string.
                H.Add("Page", sb.ToString());
            }
            #endregion
            return H;
        }
    }
}
