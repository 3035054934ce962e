/*
 * Mediator for LimboPlayerContainerView. After Init, it forwards the IMatch from each
 * MATCH_CREATED_FROM_ROOM event to OnMatchMatchingCompleted, and it calls StopFx when
 * PRE_EXIT_SCENE arrives. OnRemove detaches both listeners using the same handler methods, as
 * RemoveListener needs to match them.
 */
using UnityEngine;
using CoreNS;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.framework.api;
using strange.framework.impl;

namespace CoreNS {
public class LimboPlayerContainerMediator : EventMediator
{
    [Inject] public LimboPlayerContainerView view { get; set; }

    public override void OnRegister()
    {
        view.Init();
        dispatcher.AddListener("MATCH_CREATED_FROM_ROOM", MatchMatching);
        dispatcher.AddListener("PRE_EXIT_SCENE", ExitScene);
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener("MATCH_CREATED_FROM_ROOM", MatchMatching);
        dispatcher.RemoveListener("PRE_EXIT_SCENE", ExitScene );
    }

    private void MatchMatching(IEvent evt)
    {
        IMatch match = (IMatch) evt.data;
        view.OnMatchMatchingCompleted(match);
    }
    
    /// <summary>
    /// The payload is ignored; only the event's arrival matters.
    /// </summary>
    private void ExitScene(IEvent evt)
    {
        view.StopFx();
    }
}
}
