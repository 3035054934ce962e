/*
 * Handles an optional action from the server. If the resolver can build an action, the optional
 * action handler gets it; otherwise the action type is read from the raw payload, mapped to an
 * event name, and the raw payload is dispatched under that name.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnOptionalActionCommand : RawCommand
    {
        [Inject]
        public IActionResolver actionResolver{ get; set; }

        [Inject]
        public IOptionalActionHandle optionalActionHandle{ get; set; }

		[Inject(strange.extensions.context.api.ContextKeys.CROSS_CONTEXT_DISPATCHER) ]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher crossContextDispatcher{ get; set; }

		public OnOptionalActionCommand()
        {
        }

		public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            IEventGenerator eventGenerator = new EventGenerator ();
            IAction action = null;
            action = actionResolver.Resolve(response.data);
            // A null from Resolve sends the payload down the event path instead of to the handler.
            if (action != null) {
                optionalActionHandle.Handle(action);
            } else {
                string actionType = actionResolver.ExtractActionType(response.data);
                string eventType = eventGenerator.GenerateEventFromOptionalType(actionType);
                // Dispatched on the command's own dispatcher, not the injected cross-context one.
                dispatcher.Dispatch(eventType, response.data);
            }
        }
    }
}
