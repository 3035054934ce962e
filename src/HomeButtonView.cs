/*
 * Home button view: OnPressHome broadcasts "ON_GO_HOME" on the context dispatcher and then asks
 * the scene controller to go home, passing null.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class HomeButtonView : View
	{
			[Inject]
			public ISceneController sceneController { get; set; }
			[Inject(ContextKeys.CONTEXT_DISPATCHER)]
			public IEventDispatcher dispatcher { get; set; }

			public void Init ()
			{
			}

			public void OnPressHome ()
			{
					// The dispatch comes before GoToHome, so listeners on the synchronous Strange
					// dispatcher run before the scene change is requested.
					dispatcher.Dispatch ("ON_GO_HOME");

					sceneController.GoToHome (null);
			}
	}
}
