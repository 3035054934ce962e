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
	/// Tells the open Facebook registration panel that the server refused it; it carries no data.
	/// </summary>
	public override void Run () {
        dispatcher.Dispatch ("REGISTER_FACEBOOK_DENIED" );
	}

}
