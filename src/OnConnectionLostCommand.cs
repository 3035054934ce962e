/*
 * On a lost connection, clears all chats and challenges, moves to the reconnecting scene and stops
 * the keep-alive manager. OnConnectionCommand starts the keep-alive manager again after the next
 * connection.
 */
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnConnectionLostCommand : RawCommand
	{
		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public IConnectionAliveManager connectionAliveManager { get; set; }

        [Inject]
		public IChatManager chatManager { get; set; }

        [Inject]
		public IChallengeManager challengeManager { get; set; }

		public override void Run()
		{
            // Chats and challenges are cleared before the scene change, so no old entries are
            // carried into reconnection.
            chatManager.ClearAllChats();
            challengeManager.ClearAllChallenges();

            sceneController.GoToReconnecting();
			connectionAliveManager.Stop();
		}
		
	}
}
