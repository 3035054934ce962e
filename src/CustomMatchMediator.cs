using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using UnityEngine;

namespace CoreNS
{
	public class CustomMatchMediator : EventMediator
	{
		// Injected view. Strange will inject the object here.
		// This object is declared in a "Context"
		[Inject]
		public CustomMatchView view {get;set;}

		/// <summary>
		/// The view is initialized as soon as Strange registers the mediator.
		/// </summary>
		public override void OnRegister()
		{
			view.Init ();
		}

		public override void OnRemove(){}
	}
}
