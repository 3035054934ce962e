/*
 * Context for the transition scene. It binds the progress view to its mediator and runs the
 * loading command when the context starts; it maps no services or loaders.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.framework.api;
using CoreNS;

namespace CoreNS {
public class TransitionSceneContext : MVCSContextBase
{
	public TransitionSceneContext () : base() 
	{
	}

public TransitionSceneContext (MonoBehaviour view, bool autoStartup) : base(view, autoStartup) 
	{
	}
		
	IEventGenerator eventGenerator;
	
	protected override void SetupLoaders()
	{
	}

	protected override void MapServices()
	{
	}

	protected override void MapMediators()
	{
		mediationBinder.Bind<TransitionUpdateView> ().To<TransitionUpdateMediator> ();
	}
	
	protected override void MapCommands()
	{
		// Once unbinds the command after its first run, so START triggers loading a single time.
		commandBinder.Bind(ContextEvent.START).
			To<OnStartTransitionSceneCommand>().Once();
	}
}
}
