/*
 * Lets a WinForms UserControl live inside a native window given by its handle. EmbedIn stores the
 * host handle, and CreateParams uses it so the control is created as a child of that host. If the
 * control's handle already sits under another native parent, that parent becomes the container
 * window and is moved under the host instead. MoveTo and WhereInParent then place the control and
 * report its bounds through whichever path was taken, in top, left, height, width order. Embedding
 * also installs the thread's keyboard hook and registers with IdleBridge, and disposal
 * unregisters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELROFEN.RibbonDXNet {
    [ComVisible(false)]
	public class EmbeddableUserControl : UserControl {
		const int GWL_STYLE = -16;
		const int WS_CHILD = 0x40000000;
		const int WS_CLIPCHILDREN = 0x02000000;
		const uint SWP_NOSIZE = 0x0001;
		const uint SWP_NOMOVE = 0x0002;
		const uint SWP_NOZORDER = 0x0004;
		const uint SWP_NOACTIVATE = 0x0010;
		const uint SWP_FRAMECHANGED = 0x0020;
		const uint SWP_SHOWWINDOW = 0x0040;
		const uint RDW_INVALIDATE = 0x0001;
		const uint RDW_ERASE = 0x0004;
		const uint RDW_ALLCHILDREN = 0x0080;

		[Browsable(false)]
		public bool IsHosted { get { return hostParent != IntPtr.Zero; } }
        protected override CreateParams CreateParams {
            get {
                var cp = base.CreateParams;
                // The window is created as a child of the host only while hosted.
                // WS_EX_CONTROLPARENT lets dialog Tab navigation step into its children.
                if(hostParent != IntPtr.Zero) {
                    cp.Parent = hostParent;
                    const int WS_CLIPSIBLINGS = 0x04000000;
                    cp.Style |= WS_CHILD | WS_CLIPSIBLINGS;
                    const int WS_EX_CONTROLPARENT = 0x10000;
                    cp.ExStyle |= WS_EX_CONTROLPARENT; 
                }
                return cp;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
		private struct RECT {
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
		[StructLayout(LayoutKind.Sequential)]
		private struct POINT {
			public int X;
			public int Y;
		}
			
		[DllImport("user32.dll")]
		static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);
		[DllImport("user32.dll")]
		static extern bool ScreenToClient(IntPtr hWnd, ref POINT point);
		[DllImport("user32.dll")]
		static extern bool RedrawWindow(IntPtr hWnd, IntPtr rect, IntPtr region, uint flags);
		[DllImport("user32.dll")]
		static extern IntPtr GetParent(IntPtr hWnd);
		[DllImport("user32.dll")]
		static extern IntPtr SetParent(IntPtr hWnd, IntPtr newParent);
		[DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
		static extern int GetWindowLong(IntPtr hWnd, int index);
		[DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
		static extern int SetWindowLong(IntPtr hWnd, int index, int value);
		[DllImport("user32.dll")]
		static extern bool SetWindowPos(IntPtr hWnd, IntPtr insertAfter, int x, int y, int cx, int cy, uint flags);

		/// <summary>
		/// Set by EmbedIn and never cleared. Zero means not hosted.
		/// </summary>
		IntPtr hostParent = IntPtr.Zero;
		/// <summary>
		/// The control's earlier native parent once it has been moved under the host. It stays zero
		/// on the direct-creation path.
		/// </summary>
		IntPtr containerWindow = IntPtr.Zero;

		public void EmbedIn(IntPtr parentHwnd, int top, int left, int height, int width) {
			if(parentHwnd == IntPtr.Zero)
				throw new ArgumentException("parentHwnd is 0");

			hostParent = parentHwnd;

			// Install does nothing after the first call on a thread, and Add ignores a control it
			// already holds. Repeated EmbedIn calls therefore add no extra hooks or entries.
			KeyboardBridge.Install();
			KeepParentFromPaintingOver(parentHwnd);
			IdleBridge.Add(this);

			if(IsHandleCreated && GetParent(Handle) != IntPtr.Zero && GetParent(Handle) != parentHwnd) {
				// Already has native parent window - try to re-parent it
				containerWindow = GetParent(Handle);
				// The mask drops the highest style bit. Then WS_CHILD and WS_CLIPCHILDREN are set,
				// so the container is a child window before SetParent moves it.
				SetWindowLong(containerWindow, GWL_STYLE, GetWindowLong(containerWindow, GWL_STYLE) & 0x7fffffff | WS_CHILD | WS_CLIPCHILDREN);
				SetParent(containerWindow, parentHwnd);
				MoveTo(top, left, height, width);
			} else {
				// Create normally as this type of window is designed to support it
				var _ = Handle;
				// SetBounds takes left, top, width, height, so this method's top, left, height,
				// width arguments are reordered.
				SetBounds(left, top, width, height);
				Visible = true;
			}
		}

		public void MoveTo(int top, int left, int height, int width) {
			if(IsDisposed)
				return;

			if(containerWindow != IntPtr.Zero) {
				// The control fills the container from its origin, and the container gets the
				// requested place in the host. The host and all its children are then invalidated
				// so the moved area repaints.
				SetBounds(0, 0, width, height);
				SetWindowPos(containerWindow, IntPtr.Zero, left, top, width, height, SWP_NOZORDER | SWP_NOACTIVATE | SWP_FRAMECHANGED | SWP_SHOWWINDOW);
				RedrawWindow(hostParent, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_ERASE | RDW_ALLCHILDREN);
			} else {
				SetBounds(left, top, width, height);
			}
		}

		/// <summary>
		/// Gets the container's bounds within its parent.
		/// </summary>
		public int[] WhereInParent() {
			if(containerWindow != IntPtr.Zero && !IsDisposed) {
				// GetWindowRect gives screen coordinates. Only the top-left corner is mapped into
				// the host's client area. Height and width are the differences of the rectangle's
				// edges.
				GetWindowRect(containerWindow, out RECT rect);
				POINT screenBounds;
				screenBounds.X = rect.Left;
				screenBounds.Y = rect.Top;
				ScreenToClient(hostParent, ref screenBounds);
				return new int[] { screenBounds.Y, screenBounds.X, rect.Bottom - rect.Top, rect.Right - rect.Left };
			} else {
				// Used when there is no container, and also after disposal.
				return new int[] { Top, Left, Height, Width };
			}
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// Registers on every handle creation, hosted or not. Add skips duplicates, so a
			// recreated handle adds no second entry.
			IdleBridge.Add(this);
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				// Removing the last control on this thread stops and disposes that thread's idle
				// timer.
				IdleBridge.Remove(this);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Without WS_CLIPCHILDREN the host would paint over the embedded window. The style is
		/// added, and SetWindowPos with SWP_FRAMECHANGED applies it without moving or resizing. A
		/// zero style, as an invalid handle returns, leaves the host untouched.
		/// </summary>
		static void KeepParentFromPaintingOver(IntPtr parentHwnd) {
			var style = GetWindowLong(parentHwnd, GWL_STYLE);
			if(style == 0)
				return;
			if((style & WS_CLIPCHILDREN) == 0) {
				SetWindowLong(parentHwnd, GWL_STYLE, style | WS_CLIPCHILDREN);
				SetWindowPos(parentHwnd, IntPtr.Zero, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_FRAMECHANGED);
			}
		}
	}
}
