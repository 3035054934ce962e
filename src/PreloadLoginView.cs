/*
 * Preload view for continuing without a connection: SubmitOfflinePlayer saves an offline player in
 * the session, then moves to the next scene.
 */
using UnityEngine;
using strange.extensions.mediation.impl ;

namespace CoreNS
{
	public class PreloadLoginView : EventView
	{  
        [Inject]
        public ISceneController sceneController { get; set; }    
        
        [Inject]
        public ISession session { get; set; }
        
        [Inject]
        public IPlayerFactory factory { get; set; }
        
		
		// Use this for initialization
		void Start ()
		{    
		}
		
		// Update is called once per frame
		void Update ()
		{
	
		}	
        
        public void SubmitOfflinePlayer()
        {            
            // The player is saved first, so the session already holds it when the scene changes.
            session.SavePlayer(factory.CreateOfflineSessionPlayer());            
            sceneController.GoToSetAtlas();
        }
        
	}
}
