/*
 * After a connection failure, waits with MyTimer.setTimeout. Then, unless the reconnection scene
 * is already current, it records "connection_fail" as the disconnect reason and goes to the
 * reconnecting scene.
 */
namespace CoreNS
{
    public class OnConnectionFailCommand : RawCommand
	{
		[Inject]
		public ISceneController sceneController { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run()
		{
            MyTimer.setTimeout(() =>
            {
                // This check keeps repeated failures from sending the player to the reconnection
                // scene again while it is shown.
                if (sceneController.IsCurrentScene("ReconnectionScene"))
                    return;

                sfsMediator.UpdateDisconnectReason(new DisconnectionReason("connection_fail"));
                sceneController.GoToReconnecting();

            }, 25, true);
		}
	}
}
