using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Optional frame-rate and network-lag readout, refreshed once per updateInterval seconds.
	/// </summary>
	public class FPS : View
	{
		public UILabel label;
		public float updateInterval = 0.5F;
		public bool fpsEnabled = false;
		
		private float accum = 0; // FPS accumulated over the interval
		private float frames = 0; // Frames drawn over the interval
		private float timeleft; // Left time for current interval
		
		public FPS () {
		
		}
		
		[Inject]
		public ISystemStatus systemStatus { get; set; }
	
		void Start() {
			
			timeleft = updateInterval;  
		}
		
		void Update() {
			if(!fpsEnabled)
			{
				return;
			}
			
			string onBackground = string.Empty;
			
			try {
				if(systemStatus.IsOnBackground()){
					onBackground = " - On Background";
				}
				
				timeleft -= Time.deltaTime;
				// Summing instantaneous rates, then dividing by frames, gives a mean of per-frame
				// FPS rather than frames over elapsed time.
				accum += Time.timeScale/Time.deltaTime;
				++frames;
				
				// Interval ended - update GUI text and start new interval
				if( timeleft <= 0.0 )
				{
		        	// display two fractional digits (f2 format)
					label.text = "FPS - " + (accum/frames).ToString("f2") + " - Lag: " + systemStatus.NetworkLagMillis() + onBackground;
					timeleft = updateInterval;
					accum = 0.0F;
					frames = 0;
				}
			} catch {}
		}
	}
}
