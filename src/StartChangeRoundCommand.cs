/*
 * Calls the injected round changer's ChangeRound with no arguments; the event payload is not read.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class StartChangeRoundCommand : RawCommand {

        #region Injects
        [Inject]
        public IRoundChanger roundChanger { get; set; }
        #endregion

        public override void Run ()
        {
            this.roundChanger.ChangeRound();
        }
    }
}
