#pragma warning disable 1591

namespace DLMSAdapter.My
{
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        [System.Diagnostics.DebuggerHidden()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public MyApplication()
            : base()
        {
        }
    }
}

#pragma warning restore 1591
