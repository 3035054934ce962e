/*
 * When GAME_PLAYER_ACTIVE_AGAIN fires, resets the turn time manager's consecutive timeouts; the
 * payload is not read.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class PlayerActiveAgainCommand : RawCommand {

        #region Injects
        [Inject]
        public ITurnTimeManager turnTimeManager { get; set; }
        #endregion

        public override void Run ()
        {
            this.turnTimeManager.ResetConsecutiveTimeout();
        }
    }
}
