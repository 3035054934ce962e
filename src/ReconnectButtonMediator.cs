/*
 * Connects the reconnect panel to the context: on registration it initializes the view and shows
 * it on every ON_CONNECTION_FAIL, and it removes that listener when the mediator is removed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ReconnectButtonMediator : EventMediator
	{    
		[Inject]
		public ReconnectButtonView view { get; set; }
			
		public override void OnRegister()
		{ 
            view.Init();       
			dispatcher.AddListener(CoreEvents.ON_CONNECTION_FAIL, OnConnectionFail);   
		}
		
		public override void OnRemove()
		{  
			dispatcher.RemoveListener(CoreEvents.ON_CONNECTION_FAIL, OnConnectionFail);   
		}
		
		private void OnConnectionFail(IEvent evt)
		{
            view.Show();
		}
		

	}
}
