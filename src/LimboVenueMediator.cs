/*
 * Initialises the venue view when its mediator registers. Nothing is undone on removal.
 */
using UnityEngine;
using Facebook.Unity;
using strange.extensions.mediation.impl;


namespace CoreNS
{
    public class LimboVenueMediator : EventMediator
    {
        [Inject] public LimboVenueView view { get; set; }
        
        override public void OnRegister ()
        {
            this.view.Init ();
        }
        
        override public void OnRemove (){}
    }
}
