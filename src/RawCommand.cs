/*
 * Command base that forwards Execute straight to the subclass's Run, with no state change and no
 * retain.
 */
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.context.api;

namespace CoreNS
{
	public abstract class RawCommand : EventCommand
	{
		[Inject(ContextKeys.CONTEXT_VIEW)]
		public GameObject ContextView { get; set; }

		/// <summary>
		/// Executes the command.
		/// </summary>
		public sealed override void Execute() {
			Run();
		}


		public abstract void Run();
	}
}
