using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Windows Application 1")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Jordan Ellis")]
[assembly: AssemblyProduct("DLMSAdapter")]
[assembly: AssemblyCopyright("2016 Rennonor. All rights reserved.")]
[assembly: AssemblyTrademark("")]
[assembly: ComVisible(false)]
[assembly: Guid("C57F8F02-28E9-48AC-82BB-6A36F70502DF")]
[assembly: AssemblyVersion("1.0.0.1")]
[assembly: AssemblyFileVersion("1.0.0.1")]
