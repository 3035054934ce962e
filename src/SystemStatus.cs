/*
 * Tracks connection health and background state, and disconnects through the server mediator when
 * checks fail. After injection, two repeating timers run a network check and a keep-alive.
 * UpdateNetworkLag, called from outside, refreshes the lag value and the time stamp the network
 * check relies on. EnterBackground and ExitBackground flip a shared background flag and tell the
 * server, and each EnterBackground call reruns the platform-specific disconnection check.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

#pragma warning disable CS0612
namespace CoreNS {
    public class SystemStatus : ISystemStatus, ISystemStatusChangeAware
    {
    	const float TIME_MINUTES = 100;
        const int BACKGROUND_DISCONNECTION_SECONDS_WEBGL   = 30;
        const int BACKGROUND_DISCONNECTION_SECONDS_MOBILE   = 15;
        const int NETWORK_CHECKER_TIME_SECONDS             = 5;
        const int MAX_NETWORK_LAG_IN_SECONDS                = 7;    
        const int KEEP_ALIVE_MINUTES                        =  3;   
	    bool isOnBackground;
        int countBackgroundChecks;
	    int lagMillis;
        DateTime lastLagUpdate;
        DateTime onEnterBackgroundTime;

        [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
        [Inject] public ISceneController sceneController { get; set; }
        [Inject] public ISession session { get; set; }
        [Inject] public IPlatformInfo platformInfo { get; set; }
        [Inject] public IMatchManager matchManager { get; set; }
	
        /// <summary>
        /// PostConstruct runs once the injected properties are set, so the timer callbacks can use
        /// the mediator and controllers.
        /// </summary>
        [PostConstruct]
        public void Init ()
        {
            lagMillis = 0;
            countBackgroundChecks = 0;
            lastLagUpdate = DateTime.Now;
            // Checks the network every 5 seconds and sends a keep-alive every 3 minutes.
            MyTimer.setInterval(()=>{ CheckNetworkStatus(); }, NETWORK_CHECKER_TIME_SECONDS*1000, true);
            MyTimer.setInterval(()=>{ SendKeepAlive(); }, KEEP_ALIVE_MINUTES*60*1000, true);
    	}

		public int NetworkLagMillis()
		{
			return lagMillis;
		}

		public int NetworkLagSeconds()
		{
			// Integer division truncates: 1999 ms reports 1 second.
			return NetworkLagMillis() / 1000;
		}

		public void EnterBackground()
		{
            // Only the first call of a background period records the entry time and notifies the
            // server; later calls keep that time, so elapsed time counts from the first call.
            if (!IsOnBackground()) {
                onEnterBackgroundTime = DateTime.Now;
                isOnBackground = true;
                sfsMediator.SendBackgroundStatus(true);
            }
            // The check runs on every call: on non-mobile the first call sees about 0 ms elapsed
            // and cannot disconnect, while a later call more than 30 s after entry can.
            if (!platformInfo.IsMobile())
                CheckBackgroundDisconnection();
            else
                CheckMobileBackgroundDisconnection();
	    }

		public void ExitBackground()
		{
            if (!IsOnBackground())
                return;
		
            isOnBackground = false;

		    // Background status false is sent only while connected; the flag clears either way.
		    if(sfsMediator.isConnected())
			    sfsMediator.SendBackgroundStatus(false);
	    }

		public void ForceDisconnectoBackground ()
		{
			sfsMediator.Disconnect (new DisconnectionReason("user_loging"));
		}

		public void ForceDisconnectionGameError ()
		{
			sfsMediator.Disconnect (new DisconnectionReason("game_error"));
		}

		public bool IsOnBackground()
		{
            return isOnBackground;
        }

        void SendKeepAlive(){
            sfsMediator.SendKeepConnectionAlive();
        }

        void CheckNetworkStatus ()
        {
            bool shouldReconnect = false;
            TimeSpan span = DateTime.Now - lastLagUpdate;
            // No checks run while the next scene is already the reconnection scene, or when there
            // is no player or the player is a guest.
            if (sceneController.SceneChangeInfo.NextScene == "ReconnectionScene" || session.Player == null || session.Player.IamGuest()) return;
            if (!sfsMediator.isConnected())
            {
                shouldReconnect = true;
            }
            // span is the time since UpdateNetworkLag last ran; a stale lag update is treated like
            // a lost connection.
            if (span.Seconds > MAX_NETWORK_LAG_IN_SECONDS)
            {
               shouldReconnect = true;
            }
            if (shouldReconnect)
            {
                sfsMediator.Disconnect(new DisconnectionReason("application_network_error"));
            }
        }

		public void UpdateNetworkLag(int millis)
		{
				lagMillis = millis;
                lastLagUpdate = DateTime.Now;
		}
        
        void CheckMobileBackgroundDisconnection ()
        {
            bool player = sfsMediator.IamPlayingOnlineMatch();
            bool scene = sceneController.IsCurrentScene("Limbo");
            // On mobile there is no grace period: entering background during an online match or in
            // the Limbo scene disconnects at once.
            if (player || scene)
            {
                sfsMediator.Disconnect(new DisconnectionReason("application_on_background_timeout"));
            }
        }

        private void CheckBackgroundDisconnection ()
        {
            int timeDiff = (int)DateTime.Now.Subtract(onEnterBackgroundTime).TotalMilliseconds;
            if (timeDiff > BACKGROUND_DISCONNECTION_SECONDS_WEBGL*1000 && sfsMediator.IamPlayingOnlineMatch())
            {
               sfsMediator.Disconnect(new DisconnectionReason("application_on_background_timeout")); 
            }
        }

        private int TimeInMillis ()
        {
            return (int)(TIME_MINUTES*60*1000);
        }
    }
}
#pragma warning restore CS0612
