/*
 * Handles a VIP bonus subscription update from the server. The deserialized reply is dispatched as
 * VIP_BONUS_UPDATED after a timer delay, while a sync of the session player with the server is
 * requested immediately.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On vip bonus due subsription update command.
    /// </summary>
    public class OnVipBonusDueSubsriptionUpdateCommand : RawCommand {

		[Inject]
		public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISession session { get; set; }

        public override void Run() {

            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;
            VipBonusDueSubsriptionResponse response = sfsSerializer.Deserialize<VipBonusDueSubsriptionResponse>(new VipBonusDueSubsriptionResponse(),resultObject);
			// The dispatch is scheduled with a delay argument of 5000, so it fires after the sync
			// below has been issued, not before.
			MyTimer.setTimeout (delegate {
				dispatcher.Dispatch("VIP_BONUS_UPDATED",response);
			},5000,false);
            session.SyncServerSessionPlayer();

        }
    }

}
