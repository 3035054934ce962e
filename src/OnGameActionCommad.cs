/*
 * Turns a game action pushed by the server into an action object and queues it silently with the
 * action provider.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnGameActionCommad : RawCommand
    {
        [Inject]
        public IActionProvider actionProvider { get; set; }

        [Inject]
        public IActionResolver actionResolver { get; set; }

        public OnGameActionCommad ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            IAction action = actionResolver.Resolve (response.data);
            // Queued the same silent way as the replayed actions in OnLostActionsCommand.
            actionProvider.AddSilentAction (action);
        }
    }
}
