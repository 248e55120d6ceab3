/*
 * Gives hosted WinForms controls their keyboard preprocessing while a native host pumps the
 * messages. A WH_GETMESSAGE hook on the current thread sees each message as it is taken from the
 * queue. For key messages aimed at a window inside a hosted EmbeddableUserControl, it runs that
 * control's PreProcessMessage. If the control reports the key handled, the message number is
 * zeroed in place so the native target ignores it. The hook is installed at most once per thread,
 * and every message is still passed to the next hook.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELROFEN.RibbonDXNet {
    internal static class KeyboardBridge {
        const int WH_GETMESSAGE = 3;
        const int PM_REMOVE = 1;
        const int WM_KEYFIRST = 0x100;
        const int WM_KEYLAST = 0x109;
        [ThreadStatic]
        static IntPtr hook;
        /// <summary>
        /// Held in a static field so the delegate given to native code stays reachable for as long
        /// as the hook can call it.
        /// </summary>
        static readonly HookProc Callback = OnMessage;
        [StructLayout(LayoutKind.Sequential)]
        struct MSG {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int ptX;
            public int ptY;
        }
        delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);
        [DllImport("user32.dll")]
        static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("kernel32.dll")]
        static extern uint GetCurrentThreadId();

        public static void Install() {
            if(hook == IntPtr.Zero)
                hook = SetWindowsHookEx(WH_GETMESSAGE, Callback, IntPtr.Zero, GetCurrentThreadId());
        }
        static IntPtr OnMessage(int code, IntPtr wParam, IntPtr lParam) {
            try {
                // Only messages being removed from the queue are handled, so a message that is
                // merely peeked is not preprocessed as well.
                if(code >= 0 && wParam.ToInt64() == PM_REMOVE) {
                    var msg = Marshal.PtrToStructure<MSG>(lParam);
                    if(msg.message >= WM_KEYFIRST && msg.message <= WM_KEYLAST && IsInHostedControl(msg.hwnd)) {
                        var control = Control.FromChildHandle(msg.hwnd);
                        var dotnetMsg = Message.Create(msg.hwnd, msg.message, msg.wParam, msg.lParam);
                        if(control != null && control.PreProcessMessage(ref dotnetMsg)) {
                            msg.message = 0; //make native target ignore the message
                            Marshal.StructureToPtr(msg, lParam, false);
                        }
                    }
                }
            } catch {
            }
            return CallNextHookEx(hook, code, wParam, lParam);
        }
        static bool IsInHostedControl(IntPtr hwnd) {
            var control = Control.FromChildHandle(hwnd);
            // Walks up the WinForms parent chain and stops at the first hosted ancestor.
            while(control != null) {
                if(control is EmbeddableUserControl embedded && embedded.IsHosted)
                    return true;
                control = control.Parent;
            }
            return false;
        }
    }
}
