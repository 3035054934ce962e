/*
 * Applies a received match status for resynchronization. The last action is read under "AC" and
 * the status under "MS"; both are handed to the resyncronizer, the turn player is set from the
 * status and the resync is then started.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using GameNS;

namespace CoreNS
{
    public class OnMatchStatusResponseCommand : RawCommand
    {
        [Inject]
        public IMatchSessionConfigurator matchSessionConfigurator{ get; set; }

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IResyncronizer resyncronizer { get; set; }

        [Inject]
        public IMatchLauncher matchLauncher { get; set; }

        [Inject]
        public IActionResolver actionResolver { get; set; }

        [Inject]
        public ITurnManager turnManager { get; set; }

        [Inject]
        public IActionProvider actionProvider { get; set; }

        [Inject]
        public IMatchStatusManager matchStatusManager { get; set; }

        public OnMatchStatusResponseCommand ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            ISFSObject lastAction = data.GetSFSObject ("AC");
            ISFSArray lostActions = SFSArray.NewInstance();
            ISFSObject matchStatusData = data.GetSFSObject ("MS");
            // The SmartFox serializer fills a fresh MatchStatus from the nested "MS" object, not
            // from the top-level payload.
            MatchStatus matchStatus = sfsSerializer.Deserialize<MatchStatus>(new MatchStatus(), matchStatusData);
            // Resolved before saving so the resyncronizer receives an action object rather than
            // raw data.
            IAction lastActionData = actionResolver.Resolve(lastAction);
            // The resync info and the turn player are set first so they are in place when
            // ProcessResyncronize is called.
            SaveResyncInfo(lastActionData, matchStatus);
            SetTurnPlayer(matchStatus);
            resyncronizer.ProcessResyncronize();
        }

        /// <summary>
        /// The turn is assigned by the player name carried in the status.
        /// </summary>
        void SetTurnPlayer(MatchStatus matchStatus)
        {
            turnManager.SetTurnPlayer(matchStatus.turnPlayerName);
        }

        void SaveResyncInfo(IAction lastAction, MatchStatus matchStatus)
        {
            resyncronizer.SaveResyncInfo(matchStatus, lastAction);
        }
    }
}
