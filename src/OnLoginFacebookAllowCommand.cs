/*
 * Completes a Facebook browser login. The server reply is deserialized into FacebookBrowserLogin
 * and its encoded session token is decoded. A session-token login is then submitted under the
 * returned name. The decode runs unconditionally here, with no check for an empty token.
 */
using CoreNS;
using Sfs2X.Entities.Data;
using UnityEngine;
using strange.extensions.command.impl;

public class OnLoginFacebookAllowCommand : RawCommand {

    [Inject]
    public ISfsSerializer sfsSerializer { get; set; }

    [Inject]
    public ILogin login { get; set; }

    [Inject]
    public IEncripter encripter { get; set; }

    public override void Run () {
        IExtensionResponse result = (IExtensionResponse)evt.data;
        ISFSObject resultObject = result.data;

        FacebookBrowserLogin fbData = sfsSerializer.Deserialize<FacebookBrowserLogin> (new FacebookBrowserLogin (), resultObject);

        string decodedToken = encripter.Decode( fbData.encodedSessionToken );

        login.SubmitSessionTokenLogin (fbData.name, decodedToken);

    }

}
