using System.CodeDom.Compiler;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DLMSAdapter
{
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    public delegate void ESMethod_ReturnStringCompletedEventHandler(object sender, ESMethod_ReturnStringCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    public delegate void ESMethod_ReturnDataSetCompletedEventHandler(object sender, ESMethod_ReturnDataSetCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    public delegate void ESMethod_FunctionCompletedEventHandler(object sender, ESMethod_FunctionCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    public delegate void ESMethod_DS_ReturnStringCompletedEventHandler(object sender, ESMethod_DS_ReturnStringCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    public delegate void ESMethod_DSReturnDataSetCompletedEventHandler(object sender, ESMethod_DSReturnDataSetCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.0.30319.17929")]
    public delegate void ESMethod_DSFunctionCompletedEventHandler(object sender, ESMethod_DSFunctionCompletedEventArgs e);
}
