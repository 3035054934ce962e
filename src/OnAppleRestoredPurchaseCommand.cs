/*
 * Command for a restored Apple purchase; it receives the login service and the session by
 * injection and names the payload keys for the username and the session token.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnAppleRestoredPurchaseCommand : RawCommand  
    {
        [Inject]
        public ILogin login { get; set; }

        [Inject]
        public ISession session{ get; set; }

        public OnAppleRestoredPurchaseCommand ()
        {
        }

        public override void Run ()
        {
        }

        public const string USERNAME = "e";
        public const string SESSION_TOKEN = "d";
    }

}
