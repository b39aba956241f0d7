using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

namespace RenneVio.WeatherAlert.UI
{
    public class BaseForm : Form
    {
        /// <summary>
        /// Raised when processing a Windows message on one of these forms throws
        /// an exception. Without handlers the exception is rethrown.
        /// </summary>
        public static event ThreadExceptionEventHandler ThreadException;
        protected BaseForm()
        {
            this.Font = System.Drawing.SystemFonts.MessageBoxFont;
        }

        /// <summary>
        /// Calls ThreadException event handlers when WndProc throws exceptions.
        /// </summary>
        /// <param name="m">Message object containing information on the nature of the message.</param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception e)
            {
                // The static event is copied first so a handler removed on another thread between
                // the check and the call cannot cause a null call.
                ThreadExceptionEventHandler handler = ThreadException;
                if (handler != null)
                {
                    System.Exception inner = e;
                    // The reflection wrapper is stripped so handlers see the exception that
                    // actually failed, not the invocation wrapper.
                    if (e is TargetInvocationException) inner = e.InnerException;
                    handler(this, new ThreadExceptionEventArgs(inner));
                }
                else
                {
                    // With no subscriber the original exception propagates unchanged, keeping its
                    // stack trace.
                    throw;
                }
            }
        }
    }
}
