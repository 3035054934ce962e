/*
 * Mediator holding an injected AvatarDisplayView, with registration and removal hooks that do
 * nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarBackgroundMediator : EventMediator
	{
		[Inject]
		public AvatarDisplayView view { get; set; }

		public AvatarBackgroundMediator ()
		{
		}

		public override void OnRegister ()
		{
		}

		public override void OnRemove ()
		{
		}
	}
}
