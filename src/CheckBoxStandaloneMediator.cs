/*
 * Initializes the attached CheckBoxStandaloneView on registration, setting its default value and
 * its press handler.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CheckBoxStandaloneMediator : EventMediator
	{
		[Inject]
		public CheckBoxStandaloneView view { get; set; }
		
		public override void OnRegister() {
			view.Init();
		}
		
		public override void OnRemove() {
		
		}
	}
}
