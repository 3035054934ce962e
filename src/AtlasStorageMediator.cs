/*
 * Mediator that starts its view's design atlas loading when registered; removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class AtlasStorageMediator:EventMediator
	{
		[Inject]
		public AtlasStorageView view{get;set;}


		public AtlasStorageMediator()
		{
		}

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{

		}
	}

}
