/*
 * Runs when the reconnection context starts: it resets the state changer, then reconnects
 * automatically unless the app is in the background or the disconnection reason rules it out.
 */
using UnityEngine;

namespace CoreNS
{
	public class ReconnectionStartCommand : RawCommand
    {	
        public ReconnectionStartCommand()
		{
		}
        
		[Inject]
		public ISession session { get; set; }
        
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        
        [Inject]
        public ILoaderPanelLauncher loaderPanelLauncher { get; set; }
        
        [Inject]
        public ISystemStatus systemStatus { get; set; }   
        
        [Inject]
        public SceneTransitionService sceneTransitionService { get; set; } 
        
        [Inject]    
        public IStateChanger stateChanger { get; set; }
        
        [Inject]
        public IPlatformInfo platformInfo { get; set; }

		public override void Run()
		{ 
            stateChanger.ResetState();            
            if(!systemStatus.IsOnBackground() && hasReconnectReason())
            {
                Reconnect();
            }
		}
        
        /// <summary>
        /// No recorded reason counts as a reason to reconnect. "game_error" and "user_loging" do
        /// not, since the reconnect panel handles those with a timed reconnect or a logout button.
        /// </summary>
        private bool hasReconnectReason()
        {            
            if(null == DisconnectionReason())
            {                
                return true;
            }  
            
            if("game_error".Equals(DisconnectionReason().Reason))
            {
                return false;
            }  
            
            if("user_loging".Equals(DisconnectionReason().Reason))
            {
                return false;
            }     
            
            // Background is checked again here, so this method alone also refuses while the app is
            // in the background.
            if(systemStatus.IsOnBackground())
            {
                return false;
            }   
            
            return true;  
        }
        
        private void Reconnect()
        {           
            sfsMediator.Reconnect();
        }   
        
        private IDisconnectionReason DisconnectionReason()
        {
            return sfsMediator.DisconnectionReason;
        }
	}
}
