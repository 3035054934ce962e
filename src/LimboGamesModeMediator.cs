/*
 * Connects LimboGamesModeView to the context dispatcher. After Init, the data of each
 * MATCH_CREATED_FROM_ROOM event is cast to IMatch and handed to view.BindMatch. OnRemove detaches
 * the listener so a removed view stops receiving matches.
 */
using UnityEngine;
using CoreNS;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.framework.api;
using strange.framework.impl;

namespace CoreNS {
/// <summary>
/// es para display interno , juegos que participan
/// </summary>
public class LimboGamesModeMediator : EventMediator
{
    [Inject] public LimboGamesModeView view { get; set; }

    public override void OnRegister()
    {
        view.Init();

        dispatcher.AddListener("MATCH_CREATED_FROM_ROOM", MatchMatching);
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener("MATCH_CREATED_FROM_ROOM", MatchMatching);
    }

    private void MatchMatching(IEvent evt)
    {
        // The hard cast throws InvalidCastException if the event carries another type; a null
        // payload passes through to BindMatch.
        IMatch match = (IMatch) evt.data;
        view.BindMatch(match);
    }
}
}
