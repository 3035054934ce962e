using CoreNS;
using Sfs2X.Entities.Data;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

public class OnRegisterFacebookDeniedCommand : RawCommand {

	[Inject]
	public ISfsSerializer sfsSerializer { get; set; }

    [Inject(ContextKeys.CONTEXT_DISPATCHER)]
    public IEventDispatcher dispatcher { get; set; }

    

	/// <summary>
	/// Dispatches the same REGISTER_FACEBOOK_ALLOWED event as the allow path, but with no payload,
	/// so listeners must handle missing data.
	/// </summary>
	public override void Run () {
        dispatcher.Dispatch ("REGISTER_FACEBOOK_ALLOWED" );
	}

}
