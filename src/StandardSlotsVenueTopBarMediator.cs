/*
 * Mediator for the standard top bar. It initializes the view, then re-renders the jackpot on
 * USER_STATUS_UPDATED and the user data on SESSION_PLAYER_CHANGED.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class StandardSlotsVenueTopBarMediator : EventMediator
	{
		[Inject]
		public StandardSlotsVenueTopBarView view { get; set; }
		
		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener("USER_STATUS_UPDATED", renderJackpot);
			dispatcher.AddListener("SESSION_PLAYER_CHANGED", RenderUserData);
		}
		
		/// <summary>
		/// Removes the same two listeners, so a removed view gets no further events.
		/// </summary>
		public override void OnRemove()
		{
			dispatcher.RemoveListener("USER_STATUS_UPDATED", renderJackpot);
			dispatcher.RemoveListener("SESSION_PLAYER_CHANGED", RenderUserData);
		}

		private void renderJackpot() {
			view.RenderJackpot();
		}

		private void RenderUserData() {
			view.RenderUserData();
		}
	}
}
