/*
 * Asks the scene controller to go to the match scene; it reads no event data and does nothing
 * else.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class StartNewRoundCommand : RawCommand {
        #region Injects
        [Inject]
        public ISceneController sceneController { get; set; }
        #endregion

        public override void Run ()
        {
            sceneController.GoToMatch();
        }
    }
}
