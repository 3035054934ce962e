/*
 * Home button view with an empty constructor and an empty Init, which ButtonHomeMediator calls on
 * registration.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ButtonHomeView : View
	{
		public ButtonHomeView ()
		{
		}

		public void Init() {
		}


	}
}
