/*
 * Initializes the attached ButtonShiftTextView on registration, which hooks its parent's press and
 * drag listeners.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ButtonTextHomeMediator : EventMediator
	{
		[Inject]
		public ButtonShiftTextView view { get; set; }
		
		public override void OnRegister() {
			view.Init ();
		}
		
		public override void OnRemove() {

		}
	}
}
