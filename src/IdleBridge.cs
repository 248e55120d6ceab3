/*
 * Keeps WinForms idle processing running for embedded controls when no WinForms message loop is
 * active. Each thread has its own control list and a 100 ms timer. The timer starts with the first
 * Add and is disposed after the last Remove. Each tick raises Application.Idle only while
 * Application.MessageLoop is false. Exceptions from idle handlers are swallowed so the timer keeps
 * ticking.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELROFEN.RibbonDXNet {
	internal static class IdleBridge {
        [ThreadStatic]
        static Timer timer;
        [ThreadStatic]
        static List<EmbeddableUserControl> hosted;
        const int IntervalMilliseconds = 100;

		public static void Add(EmbeddableUserControl control) {
			if(hosted == null)
				hosted = new List<EmbeddableUserControl>();
			if(!hosted.Contains(control))
				hosted.Add(control);
			if(timer == null) {
				timer = new Timer();
				timer.Interval = IntervalMilliseconds;
				timer.Tick += OnTick;
				timer.Start();
			}
		}

		public static void Remove(EmbeddableUserControl control) {
			if(hosted == null)
				return;
			hosted.Remove(control);
			if(hosted.Count == 0) {
				if(timer != null) {
					timer.Stop();
					timer.Tick -= OnTick;
					timer.Dispose();
					timer = null;
				}
			}
		}

		static void OnTick(object sender, System.EventArgs e) {
			try {
				if(!Application.MessageLoop)
					Application.RaiseIdle(System.EventArgs.Empty);
			} catch {}
		}
	}
}
