/*
 * Moves a match to its next round in a fixed order: it saves a status snapshot first, then changes
 * the round, then goes to the change-round scene. Because of this order, the snapshot holds the
 * state from before the change.
 */
namespace CoreNS
{
    public class RoundChanger : IRoundChanger
    {
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public IMatchStatusManager matchStatusManager { get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }

        public void ChangeRound()
        {
            this.matchStatusManager.SnapAndSaveStatus();

            this.matchManager.Match.ChangeRound();

            this.sceneController.GoToMatchChangeRound();
        }
    }
}
