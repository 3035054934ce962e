/*
 * Resolves a game action sent by the server from the raw payload and queues it silently with the
 * action provider, as OnGameActionCommad does.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnServerGameActionCommand : RawCommand
    {
        [Inject]
        public IActionProvider actionProvider{ get; set; }

        [Inject]
        public IActionResolver actionResolver { get; set; }

        public OnServerGameActionCommand ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            IAction action = actionResolver.Resolve(response.data);
            actionProvider.AddSilentAction (action);
        }
    }
}
