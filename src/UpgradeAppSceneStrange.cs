/*
 * Root view that builds and starts the upgrade scene's context as soon as it wakes.
 */
using CoreNS;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using UnityEngine;

namespace CoreNS {
public class UpgradeAppSceneStrange : ContextViewBase
{
	
	private void Awake()
	{
		context = new UpgradeAppSceneContext(this, true);
		context.Start();
	}
}
}
