using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DLMSAdapter
{
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ESMethod_ReturnStringCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ESMethod_ReturnStringCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }

    // The remaining operations survive only as events and delegates; nothing raises them, and
    // their result types are unknown, so these arguments carry no Result.
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ESMethod_ReturnDataSetCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal ESMethod_ReturnDataSetCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ESMethod_FunctionCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal ESMethod_FunctionCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ESMethod_DS_ReturnStringCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal ESMethod_DS_ReturnStringCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ESMethod_DSReturnDataSetCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal ESMethod_DSReturnDataSetCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ESMethod_DSFunctionCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal ESMethod_DSFunctionCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
