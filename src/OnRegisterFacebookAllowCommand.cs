/*
 * Deserializes the server's Facebook registration info and dispatches it as
 * REGISTER_FACEBOOK_ALLOWED for whoever continues the registration.
 */
using CoreNS;
using Sfs2X.Entities.Data;
using UnityEngine;
using strange.extensions.command.impl;

public class OnRegisterFacebookAllowCommand : RawCommand {

	[Inject]
	public ISfsSerializer sfsSerializer { get; set; }

	public override void Run () {
		IExtensionResponse result = (IExtensionResponse)evt.data;
		ISFSObject resultObject = result.data;

		FacebookRegisterInfo info = sfsSerializer.Deserialize<FacebookRegisterInfo> (new FacebookRegisterInfo (), resultObject);

		dispatcher.Dispatch ("REGISTER_FACEBOOK_ALLOWED", info);
	}

}
