/*
 * Connects context events to CustomChallengeWidgetView. On register it initialises the view and
 * subscribes to four dispatcher events; each handler casts evt.data to the expected type and calls
 * the matching view method. OnRemove unsubscribes the same four events and the view's own
 * listeners, swallowing any exception.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace CoreNS
{
	public class CustomChallengeWidgetMediator : EventMediator
	{
		[Inject]
		public CustomChallengeWidgetView view { get; set; }
		
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set;}
		
		[Inject]
		public IPlayerInfoManager playerInfoManager {get;set;}
		
		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener("ERROR_ON_CHALLENGE_PLAYER", OnErrorChallenge);
			dispatcher.AddListener("CHALLENGE_REJECTED", OnChallengeRejected);
			dispatcher.AddListener("CHALLENGE_CONFIRM", OnChallengeConfirmed);
			dispatcher.AddListener("CHALLENGE_PLAYER_REJECTS", OnPlayerRejectsChallenge);
		}

		public override void OnRemove()
		{
			try
			{
				dispatcher.RemoveListener("ERROR_ON_CHALLENGE_PLAYER", OnErrorChallenge);
				dispatcher.RemoveListener("CHALLENGE_REJECTED", OnChallengeRejected);
				dispatcher.RemoveListener("CHALLENGE_CONFIRM", OnChallengeConfirmed);
				dispatcher.RemoveListener("CHALLENGE_PLAYER_REJECTS", OnPlayerRejectsChallenge);
				view.RemoveListeners();
			}catch{}
		}
		
		/// <summary>
		/// A failed challenge request is shown as a toast, then the view abandons the start flow.
		/// </summary>
		private void OnErrorChallenge(IEvent evt)
		{
			notificationPanelLauncher.Toast(Trans.Challenge.CHALLENGE_PLAYER_ERROR);
			view.RejectStartChallenge();
		}

		private void OnChallengeRejected(IEvent evt)
		{
			// evt.data must be a ChallengeRejectEvent, or this cast throws.
			ChallengeRejectEvent response = (ChallengeRejectEvent)evt.data;
			view.OnRejectChallenge(response.Challenge);
		}

		private void OnChallengeConfirmed(IEvent evt)
		{
			IChallenge  challenge = (IChallenge)evt.data;
			view.OnChallengeconfirmed(challenge);
		}

		private void OnPlayerRejectsChallenge(IEvent evt)
		{
			// Only the challenge id and user id are forwarded to the view.
			ChallengePlayerRejectResponse data = (ChallengePlayerRejectResponse)evt.data;
			view.OnPlayerRejectsChallenge(data.challengeId, data.userId);
		}
	}
}
