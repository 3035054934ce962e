/*
 * Initialises its random-player slot view when the mediator registers. Removal does nothing.
 */
using UnityEngine;
using Facebook.Unity;
using strange.extensions.mediation.impl;


namespace CoreNS
{
	public class LimboRandomPlayerMediator : EventMediator
	{
		[Inject]
		public LimboRandomPlayerView view { get; set; }
		
		override public void OnRegister ()
		{
			this.view.Init ();
		}

		override public void OnRemove (){}
	}
}
