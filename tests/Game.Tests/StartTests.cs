/*
 * Follows a fresh start to its first scene. With the server up, the game logs in first as the
 * guest the server named and reaches Home; with it down, it ends in the reconnection scene.
 */
using CoreNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartLogsInAsTheGuestTheServerGaveAndReachesHome()
		{
			using (GameRun run = new GameRun())
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				Assert.IsType<HomeContext>(GameObject.Find("HomeStrange").GetComponent<HomeStrange>().context);
				ISessionPlayer player = run.Get<ISession>().Player;
				Assert.True(player.IamGuest());
				// The first request the server got is the login, made under the same name the
				// session now holds.
				Assert.Equal(run.Server.Requests[0].User, player.Username);
				Assert.Equal("$login", run.Server.Requests[0].Command);
			}
		}

		[Fact]
		public void WithNoServerTheStartEndsInTheReconnectionScene()
		{
			using (GameRun run = new GameRun(serverUp: false))
			{
				run.StepToScene(SceneController.RESCONNECTION_SCENE_NAME);

				Assert.False(run.Get<ISmartfoxServerMediator>().isConnected());
			}
		}
	}
}
