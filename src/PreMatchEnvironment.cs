/*
 * Captures the player's ranking before a match so the start-of-match environment can carry it.
 * Until the highscore provider calls back, lastUserRanking is a placeholder with an empty name and
 * -1 values. Only online matches request a ranking.
 */
using UnityEngine;
using strange.extensions.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS {
public class PreMatchEnvironment : IPreMatchEnvironment {
	IUserRanking lastUserRanking;

	public PreMatchEnvironment () {
		lastUserRanking = new UserRanking (string.Empty, -1, -1, -1, -1);
	}

	[Inject]
	public IHighscoreProvider highscoreProvider { get; set; }

	[Inject]
	public ISession session { get; set; }

	/// <summary>
	/// Builds a new environment from whatever ranking is held at each read, so a read before the
	/// callback yields the placeholder.
	/// </summary>
	public IStartMatchEnvironment StartMatchEnvironment {
		get {
			return new StartMatchEnvironment(lastUserRanking);
		}
	}

	public void SnapEnvironment(IMatch match) {
		if (match.IsOnline ()) {
			SnapOnlineEnvironment();
		}
	}

	private void SnapOnlineEnvironment() {
		highscoreProvider.RequestRanking (session.Player, RankingCallback);
	}
	
	private void RankingCallback(IUserRanking userRanking) {
		lastUserRanking = userRanking;
	}
}
}
