/*
 * Command base that switches the state to the triggering event's type and then runs the subclass's
 * Run in the same call.
 */
using strange.extensions.context.api;
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	public abstract class StateCommand : EventCommand
	{
		[Inject(ContextKeys.CONTEXT_VIEW)]
		public GameObject contextView { get; set; }

		[Inject]
		public IStateChanger stateChanger { get; set; }
		
		/// <summary>
		/// Executes the command.
		/// </summary>
		public sealed override void Execute() {
			// The event type is cast with as, so a non-string type is passed on as null.
			string evtType = evt.type as string;

			// State change
			stateChanger.ChangeState( evtType );
			
			Run();
		}
		
		
		public abstract void Run();
	}
}
