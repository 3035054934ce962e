/*
 * Replays actions the client missed: the payload holds an array of action objects, and each is
 * resolved and queued silently in the order the array lists them.
 */
using strange.extensions.command.impl;
using GameNS;
using Sfs2X.Entities.Data;

namespace CoreNS
{
    public class OnLostActionsCommad : RawCommand
    {
        [Inject]
        public IActionProvider actionProvider { get; set; }

        [Inject]
        public IActionResolver actionResolver { get; set; }

        /// <summary>
        /// Payload key of the array of missed actions.
        /// </summary>
        private static string LOST_ACTIONS = "a";

        public OnLostActionsCommad ()
        {
        }

        public override void Run ()
        {
            IAction action;
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            ISFSArray lostActions = data.GetSFSArray (LOST_ACTIONS);
            // The index walks the array front to back, so queue order matches the server's order.
            for (int i = 0; i < lostActions.Count; i++) {
                action = actionResolver.Resolve(lostActions.GetSFSObject(i));
                actionProvider.AddSilentAction(action);
            }
        }
    }
}
