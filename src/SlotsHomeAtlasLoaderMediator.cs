/*
 * Mediator that only initialises the atlas loader view on registration.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsHomeAtlasLoaderMediator : EventMediator
	{
		[Inject]
		public SlotsHomeAtlasLoaderView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
