using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DLMSAdapter
{
    [WebServiceBinding(Name="EntitlementServiceSoap", Namespace="http://es.example/")]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CloudConnection : SoapHttpClientProtocol
    {
        private SendOrPostCallback ESMethod_ReturnStringOperationCompleted;
        private SendOrPostCallback ESMethod_ReturnDataSetOperationCompleted;
        private SendOrPostCallback ESMethod_FunctionOperationCompleted;
        private SendOrPostCallback ESMethod_DS_ReturnStringOperationCompleted;
        private SendOrPostCallback ESMethod_DSReturnDataSetOperationCompleted;
        private SendOrPostCallback ESMethod_DSFunctionOperationCompleted;
        private ESMethod_ReturnStringCompletedEventHandler ESMethod_ReturnStringCompletedEvent;
        private ESMethod_ReturnDataSetCompletedEventHandler ESMethod_ReturnDataSetCompletedEvent;
        private ESMethod_FunctionCompletedEventHandler ESMethod_FunctionCompletedEvent;
        private ESMethod_DS_ReturnStringCompletedEventHandler ESMethod_DS_ReturnStringCompletedEvent;
        private ESMethod_DSReturnDataSetCompletedEventHandler ESMethod_DSReturnDataSetCompletedEvent;
        private ESMethod_DSFunctionCompletedEventHandler ESMethod_DSFunctionCompletedEvent;

        public CloudConnection(string Key = "")
        {
            if (Operators.CompareString(Key, "Jordan Ellis", false) == 0)
            {
                this.Url = System.Configuration.ConfigurationManager.AppSettings["DLMSPortalUrl"] ?? "http://es-tw.example/EntitlementService.asmx";
            }
            else
            {
                this.Url = "";
            }
        }

        [SoapDocumentMethod("http://es.example/ESMethod_ReturnString", RequestNamespace="http://es.example/", ResponseNamespace="http://es.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ESMethod_ReturnString(string APServer, string PublicKey, string FunctionCode, string Argument_1, string Argument_2, string Argument_3, string Argument_4)
        {
            object[] results;
            object[] parameters = new object[7];
            parameters[0] = APServer;
            parameters[1] = PublicKey;
            parameters[2] = FunctionCode;
            parameters[3] = Argument_1;
            parameters[4] = Argument_2;
            parameters[5] = Argument_3;
            parameters[6] = Argument_4;
            results = Invoke("ESMethod_ReturnString", parameters);
            return Conversions.ToString(results[0]);
        }

        public IAsyncResult BeginESMethod_ReturnString(string APServer, string PublicKey, string FunctionCode, string Argument_1, string Argument_2, string Argument_3, string Argument_4, AsyncCallback callback, object asyncState)
        {
            object[] parameters = new object[7];
            parameters[0] = APServer;
            parameters[1] = PublicKey;
            parameters[2] = FunctionCode;
            parameters[3] = Argument_1;
            parameters[4] = Argument_2;
            parameters[5] = Argument_3;
            parameters[6] = Argument_4;
            return BeginInvoke("ESMethod_ReturnString", parameters, callback, RuntimeHelpers.GetObjectValue(asyncState));
        }

        public string EndESMethod_ReturnString(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return Conversions.ToString(results[0]);
        }

        public void ESMethod_ReturnStringAsync(string APServer, string PublicKey, string FunctionCode, string Argument_1, string Argument_2, string Argument_3, string Argument_4)
        {
            this.ESMethod_ReturnStringAsync(APServer, PublicKey, FunctionCode, Argument_1, Argument_2, Argument_3, Argument_4, null);
        }

        public void ESMethod_ReturnStringAsync(string APServer, string PublicKey, string FunctionCode, string Argument_1, string Argument_2, string Argument_3, string Argument_4, object userState)
        {
            if (this.ESMethod_ReturnStringOperationCompleted == null)
            {
                this.ESMethod_ReturnStringOperationCompleted = new SendOrPostCallback(this.OnESMethod_ReturnStringOperationCompleted);
            }
            object[] parameters = new object[7];
            parameters[0] = APServer;
            parameters[1] = PublicKey;
            parameters[2] = FunctionCode;
            parameters[3] = Argument_1;
            parameters[4] = Argument_2;
            parameters[5] = Argument_3;
            parameters[6] = Argument_4;
            InvokeAsync("ESMethod_ReturnString", parameters, this.ESMethod_ReturnStringOperationCompleted, RuntimeHelpers.GetObjectValue(userState));
        }

        private void OnESMethod_ReturnStringOperationCompleted(object arg)
        {
            if (this.ESMethod_ReturnStringCompletedEvent != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                ESMethod_ReturnStringCompletedEventHandler eSMethod_ReturnStringCompletedEvent = this.ESMethod_ReturnStringCompletedEvent;
                if (eSMethod_ReturnStringCompletedEvent != null)
                {
                    eSMethod_ReturnStringCompletedEvent.Invoke(this, new ESMethod_ReturnStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, RuntimeHelpers.GetObjectValue(invokeArgs.UserState)));
                }
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(RuntimeHelpers.GetObjectValue(userState));
        }

        public event ESMethod_ReturnStringCompletedEventHandler ESMethod_ReturnStringCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ESMethod_ReturnStringCompletedEvent = (ESMethod_ReturnStringCompletedEventHandler)Delegate.Combine(ESMethod_ReturnStringCompletedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ESMethod_ReturnStringCompletedEvent = (ESMethod_ReturnStringCompletedEventHandler)Delegate.Remove(ESMethod_ReturnStringCompletedEvent, value);
            }
        }

        public event ESMethod_ReturnDataSetCompletedEventHandler ESMethod_ReturnDataSetCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ESMethod_ReturnDataSetCompletedEvent = (ESMethod_ReturnDataSetCompletedEventHandler)Delegate.Combine(ESMethod_ReturnDataSetCompletedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ESMethod_ReturnDataSetCompletedEvent = (ESMethod_ReturnDataSetCompletedEventHandler)Delegate.Remove(ESMethod_ReturnDataSetCompletedEvent, value);
            }
        }

        public event ESMethod_FunctionCompletedEventHandler ESMethod_FunctionCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ESMethod_FunctionCompletedEvent = (ESMethod_FunctionCompletedEventHandler)Delegate.Combine(ESMethod_FunctionCompletedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ESMethod_FunctionCompletedEvent = (ESMethod_FunctionCompletedEventHandler)Delegate.Remove(ESMethod_FunctionCompletedEvent, value);
            }
        }

        public event ESMethod_DS_ReturnStringCompletedEventHandler ESMethod_DS_ReturnStringCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ESMethod_DS_ReturnStringCompletedEvent = (ESMethod_DS_ReturnStringCompletedEventHandler)Delegate.Combine(ESMethod_DS_ReturnStringCompletedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ESMethod_DS_ReturnStringCompletedEvent = (ESMethod_DS_ReturnStringCompletedEventHandler)Delegate.Remove(ESMethod_DS_ReturnStringCompletedEvent, value);
            }
        }

        public event ESMethod_DSReturnDataSetCompletedEventHandler ESMethod_DSReturnDataSetCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ESMethod_DSReturnDataSetCompletedEvent = (ESMethod_DSReturnDataSetCompletedEventHandler)Delegate.Combine(ESMethod_DSReturnDataSetCompletedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ESMethod_DSReturnDataSetCompletedEvent = (ESMethod_DSReturnDataSetCompletedEventHandler)Delegate.Remove(ESMethod_DSReturnDataSetCompletedEvent, value);
            }
        }

        public event ESMethod_DSFunctionCompletedEventHandler ESMethod_DSFunctionCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ESMethod_DSFunctionCompletedEvent = (ESMethod_DSFunctionCompletedEventHandler)Delegate.Combine(ESMethod_DSFunctionCompletedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ESMethod_DSFunctionCompletedEvent = (ESMethod_DSFunctionCompletedEventHandler)Delegate.Remove(ESMethod_DSFunctionCompletedEvent, value);
            }
        }
    }

    public class DLMSAdapter
    {
        public DLMSAdapter()
        {
        }

        public string Chk_Account(string Account, string Password)
        {
            string functionReturnValue = "";
            try
            {
                ServicePointManager.Expect100Continue = false;
                CloudConnection cloudconnection = new CloudConnection("Jordan Ellis");
                functionReturnValue = cloudconnection.ESMethod_ReturnString("Registration Protal", "<PUBLIC_KEY>", "Chk_Account", Account, Password, "", "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                functionReturnValue = "2";
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }

        public string Get_DViewAC(string Account, string LK, string Argument_String)
        {
            string functionReturnValue = "";
            try
            {
                ServicePointManager.Expect100Continue = false;
                CloudConnection cloudconnection = new CloudConnection("Jordan Ellis");
                functionReturnValue = cloudconnection.ESMethod_ReturnString("Registration Protal", "<PUBLIC_KEY>", "Get_DViewAC", Account, LK, Argument_String, "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                functionReturnValue = "2";
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }

        public string De_AC(string Account, string Argument_String)
        {
            string functionReturnValue = "";
            try
            {
                ServicePointManager.Expect100Continue = false;
                CloudConnection cloudconnection = new CloudConnection("Jordan Ellis");
                functionReturnValue = cloudconnection.ESMethod_ReturnString("Registration Protal", "<PUBLIC_KEY>", "De_AC", Account, Argument_String, "", "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                functionReturnValue = "2";
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
    }
}
