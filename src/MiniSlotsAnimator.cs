/*
 * A view whose EndAnimation resets the integer parameter "BonusIconTrigger" of the attached
 * Animator to 0.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class MiniSlotsAnimator : View
    {
        public MiniSlotsAnimator()
        {
		}
		
		public void EndAnimation()
		{
			gameObject.GetComponent<Animator>().SetInteger( "BonusIconTrigger", 0);
		}
	}
}
