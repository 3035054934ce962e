/*
 * Strange mediator for a ColumnMiniSlots view; it injects the view and registers no listeners.
 */
using CoreNS;
using strange.extensions.mediation.impl;
using UnityEngine;


namespace CoreNS {
public class ColumnMiniSlotsMediator : EventMediator
{
    [Inject]
    public ColumnMiniSlots view { get; set; }

    public override void OnRegister()
    {
    }

    public override void OnRemove()
    {
    }
}
}
