/*
 * Deserializes the server's account registration reply and dispatches it as REGISTER_RESULT on the
 * context dispatcher. It does this without inspecting errors, so listeners must check the response
 * themselves.
 */
using CoreNS;
using Sfs2X.Entities.Data;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

public class OnRegisterResponseCommand : RawCommand {

    [Inject]
    public ISfsSerializer sfsSerializer { get; set; }

    [Inject(ContextKeys.CONTEXT_DISPATCHER)]
    public IEventDispatcher dispatcher { get; set; }
    
    public override void Run () {
        IExtensionResponse result = (IExtensionResponse)evt.data;
        ISFSObject resultObject = result.data;
        
        RegisterResponse response = sfsSerializer.Deserialize<RegisterResponse> (new RegisterResponse (), resultObject);
        
        // If registration is invalid, game never moves to login. This is why this is called here.
        dispatcher.Dispatch ("REGISTER_RESULT", response);
        
    }
    
}
