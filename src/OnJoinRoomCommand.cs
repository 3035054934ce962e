/*
 * Sets up an online match when the player joins a server room. The room configures the match
 * session, the match chat is updated and reset, online status is updated, and
 * MATCH_CREATED_FROM_ROOM is dispatched with the match. Pending challenges by the user are then
 * rejected. Room variables decide between a resynchronized launch and a normal one. A normal
 * launch deducts the venue bet and starts the match after a delay that depends on the next scene.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using Sfs2X.Core;
using Sfs2X.Entities.Variables;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class OnJoinRoomCommand : RawCommand
	{
		/// <summary>
		/// These are the launch delays passed to MyTimer.setTimeout. GetLaunchTime picks the larger
		/// one when the next scene is Limbo.
		/// </summary>
		private const int ON_LIMBO_LAUNCH_MATCH_TIMEOUT = 7000;
		private const int ON_LAUNCH_MATCH_TIMEOUT = 500;

		[Inject]
		public IMatchSessionConfigurator matchSessionConfigurator { get; set; }

		[Inject]
		public IMatchLauncher matchLauncher { get; set; }

        [Inject]
        public IChatManager chatManager { get; set; }

        [Inject]
        public IResyncronizer resyncronizer { get; set; }

		[Inject]
		public IPlayerStatusManager playerStatusManager { get; set; }

		[Inject]
		public IChallengeManager challengeManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public IAnalyticsManager analyticsManager { get; set; }


		public override void Run()
		{
			BaseEvent baseEvent = (BaseEvent)evt.data;
			Room room = (Room)baseEvent.Params["room"];

			// SetUpOnlineMatch must run first, because every later GetMatch call reads the match
			// it builds.
			matchSessionConfigurator.SetUpOnlineMatch(room);

            chatManager.UpdateMatchChat(matchSessionConfigurator.GetMatch());
			chatManager.ResetMatchChat();
			playerStatusManager.UpdateOnlineMatchStatus();

			dispatcher.Dispatch(CoreEvents.MATCH_CREATED_FROM_ROOM, matchSessionConfigurator.GetMatch());

			// The per-player flag is named "i" plus the username, so username "player1" reads
			// variable "iplayer1".
			bool playerIsResyncronizing = room.GetVariable("i" + session.Player.Username).GetBoolValue();
			int roomResyncCounter = room.GetVariable("b").GetIntValue();

			challengeManager.RejectAllChallengeByUser();

			// With the flag false and a counter of 1, the match launches normally. A counter of 2,
			// or the flag true, leads to a resynchronized launch, and no bet is deducted on that
			// path.
			if(playerIsResyncronizing || roomResyncCounter > 1)
			{
				RequestResyncronizeStatus();
			}
			else
			{
				LaunchMatch();
			}
		}

		private void RequestResyncronizeStatus()
		{
			OnlineMatch onlineMatch = (OnlineMatch)matchSessionConfigurator.GetMatch();
			matchLauncher.LaunchResyncronized(onlineMatch);
		}

		private void LaunchMatch()
		{
			IVenue matchVenue = matchSessionConfigurator.GetMatch().Venue;
			// The bet is deducted locally before the launch delay starts, not when the match
			// actually launches.
			session.Player.SubstractCoins(new Coin(matchVenue.Bet));

			int launchTime =  GetLaunchTime();
			// GetMatch is called again inside the callback, so the match used is the one current
			// when the timer fires.
			MyTimer.setTimeout(() => matchLauncher.Launch((OnlineMatch)matchSessionConfigurator.GetMatch()), launchTime, false);
		}

		private int GetLaunchTime()
		{
			if(sceneController.SceneChangeInfo.NextScene.Equals("Limbo"))
			{
				return ON_LIMBO_LAUNCH_MATCH_TIMEOUT;
			}

			return ON_LAUNCH_MATCH_TIMEOUT;
		}

		/// <summary>
		/// Sends an analytics event naming the scene the online match started from, taken from the
		/// scene change's NextScene. Null modes are sent as empty strings. Any exception is caught
		/// and ignored, so analytics never reach the caller.
		/// </summary>
		private void SendAnalyticEvent(IMatch match)
		{
			try
			{
				string previousScene = sceneController.SceneChangeInfo.NextScene;

				string modeA = string.Empty;
				string modeB = string.Empty;
				string modeC = string.Empty;
				string playerModeName = string.Empty;

				if(match.TypeModeA != null) modeA = match.TypeModeA.Name;
				if(match.TypeModeB != null) modeB = match.TypeModeB.Name;
				if(match.TypeModeC != null) modeC = match.TypeModeC.Name;
				if(match.PlayersMode != null) playerModeName = match.PlayersMode.Name;

				IDictionary<string, object> eventParams = new Dictionary<string, object> ()
				{
					{"mode_a", modeA},
					{"mode_b", modeB},
					{"mode_c", modeC},
					{"players_mode", playerModeName}
				};

				if(previousScene != null)
				{
					// Scenes not listed here send no event.
					switch(previousScene)
					{
					case "Limbo":
						analyticsManager.SendEvent("user_start_online_match_from_limbo", eventParams);
						break;
					case "Match":
						analyticsManager.SendEvent("user_start_online_match_from_rematch", eventParams);
						break;
					case "Home":
					case "Avatarometer":
					case "CustomMatch":
					case "CustomPlayers":
					case "CustomVenue":
					case "MoreGames":
						analyticsManager.SendEvent("user_start_online_match_from_challenge", eventParams);
						break;
					}
				}
			}
			catch
			{
			}
		}
	}
}
