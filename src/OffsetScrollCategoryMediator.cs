/*
 * Calls the category button's init on registration and, on removal, clears its link to the scroll
 * view, discarding any exception from that call.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class OffsetScrollCategoryMediator : EventMediator
    {
        [Inject]
        public OffsetScrollCategoryView view { get; set; }

        public override void OnRegister()
        {
            view.init();
        }

        public override void OnRemove()
        {
            try
            {
                view.OnRemove();
            }
            catch
            {
            }
        }


    }
}
