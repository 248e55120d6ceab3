using System;
using System.Windows.Forms;

namespace WELROFEN.RibbonDXNet
{
    /// <summary>
    /// Window message numbers compared in RibbonDXNet.WndProc, and the focus wiring that lets a
    /// control hosted in a native window raise Leave and Validating when focus leaves it as a whole.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    internal static class ActiveXControlHelpers
    {
        internal const int WM_DESTROY = 0x0002;
        internal const int WM_SETFOCUS = 0x0007;
        internal const int WM_PARENTNOTIFY = 0x0210;
        internal const int WM_LBUTTONDOWN = 0x0201;
        internal const int WM_RBUTTONDOWN = 0x0204;

        /// <summary>
        /// Wires the control, each child it holds and each child it gets later to the handler,
        /// which runs when that control loses focus.
        /// </summary>
        internal static void WireUpHandlers(Control control, EventHandler handler)
        {
            if (control == null)
                return;
            control.LostFocus += handler;
            control.ControlAdded += (sender, e) => WireUpHandlers(e.Control, handler);
            foreach (Control child in control.Controls)
                WireUpHandlers(child, handler);
        }

        /// <summary>
        /// Runs the control's ValidationHandler once focus has left it, after the focus change
        /// in progress has been processed.
        /// </summary>
        internal static void HandleFocus(RibbonDXNet control)
        {
            if (control.IsHandleCreated)
                control.BeginInvoke(new EventHandler(control.ValidationHandler), control, EventArgs.Empty);
            else
                control.ValidationHandler(control, EventArgs.Empty);
        }
    }
}
