/*
 * Runs a delegate against a WinForms control, marshalling it to the control's UI thread when
 * needed, and does nothing when the control has no handle yet or is disposed.
 */
using RennoNor.MitaLix.Common;
using System;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public class ControlInvoker
    {
        public static void Invoke(Control ctl, MethodInvoker method)
        {
            if (!ctl.IsHandleCreated)
            {
                return;
            }
            if (ctl.IsDisposed) return;
            try
            {
                // Control.Invoke blocks until the UI thread has run the delegate; any exception
                // from either path is logged, not rethrown.
                if (ctl.InvokeRequired)
                {
                    ctl.Invoke(method);
                }
                else
                {
                    method.Invoke();
                }
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteMsg(String.Format("ControlInvoker.Invoke.Ex:{0}", ex.Message),DiagnoseGrade.Error, true,true);
            }
        }
    }
}
