/*
 * Initializes the attached ButtonLabelView when the mediator registers; removal does nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ButtonLabelMediator : EventMediator
	{
		[Inject]
		public ButtonLabelView view { get; set; }
		
		public override void OnRegister() {
			view.Init ();
		}
		
		public override void OnRemove() {

		}
	}
}
