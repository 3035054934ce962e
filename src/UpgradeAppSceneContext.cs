/*
 * Context for the upgrade-app scene. It only binds the upgrade view to its mediator and maps no
 * services, loaders or commands.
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
public class UpgradeAppSceneContext : MVCSContextBase
{
	public UpgradeAppSceneContext () : base() 
	{
	}

public UpgradeAppSceneContext (MonoBehaviour view, bool autoStartup) : base(view, autoStartup) 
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
		// The mediator's OnRegister runs the view's Init, which chooses the message text.
		mediationBinder.Bind<UpgradeApplicationView> ().To<UpgradeApplicationMediator> ();
	}
	
	protected override void MapCommands()
	{
	}
}
}
