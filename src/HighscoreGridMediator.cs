/*
 * Mediator bound to HighscoreGridView; both its register and remove hooks are empty.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class HighscoreGridMediator : EventMediator
	{
		[Inject]
		public HighscoreGridView view { get; set; }

		public override void OnRegister()
		{
		}

		public override void OnRemove()
		{
		}
	}
}
