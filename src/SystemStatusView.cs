/*
 * Reports when the app goes to and from the background to the system status service. Mobile uses
 * Unity's pause callback; other platforms treat a gap of more than 700 milliseconds between
 * FixedUpdate calls as time spent in the background.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System;

namespace CoreNS {
    public class SystemStatusView : View {
        private const int BACKGROUND_MILLIS = 700;
        [Inject]
        public ISystemStatus systemStatus { get; set; }

		[Inject]
		public IPlatformInfo platformInfo { get; set; }
        private DateTime lastDateTime = DateTime.Now;


        void OnApplicationPause(bool paused)
        {
            // On non-mobile platforms pause callbacks are ignored; FixedUpdate does the work
            // there.
            if (!platformInfo.IsMobile()) { return; }
            
            if( paused ) {
                this.SystemStatusChanger().EnterBackground();
            } else {
                this.SystemStatusChanger().ExitBackground();
            }
        }

        void FixedUpdate()
        {
            if (platformInfo.IsMobile()) { return; }

            // A gap of 1000 ms since the last tick enters background; the next tick 20 ms later
            // exits it.
            int dif = (int)DateTime.Now.Subtract(this.lastDateTime).TotalMilliseconds;
            if (dif > BACKGROUND_MILLIS)
            {
                // Called on every slow tick, and ExitBackground on every normal tick, so the
                // status receives repeated calls.
                this.SystemStatusChanger().EnterBackground();
            }
            else
            {
                this.SystemStatusChanger().ExitBackground();
            }

            this.lastDateTime = DateTime.Now;
        }

        ISystemStatusChangeAware SystemStatusChanger()
        {
            // systemStatus must also implement ISystemStatusChangeAware, or this cast throws
            // InvalidCastException.
            return (ISystemStatusChangeAware)this.systemStatus;
        }
	}
}
