/*
 * Mediator that calls its phrase item view's Init on registration and does nothing on removal.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class PhraseItemMediator : EventMediator
	{
		[Inject]
		public PhraseItemView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{
		}
	}
}
