/*
 * Mediator for the debug resync panel; when registered it calls the view's Init, which turns both
 * message directions on.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DebugResyncMediator : EventMediator
	{
        [Inject]
		public DebugResyncView view { get; set; }
			
		public override void OnRegister()
		{
            view.Init();
		}
		
		public override void OnRemove()
		{
			
		}
	}
}
