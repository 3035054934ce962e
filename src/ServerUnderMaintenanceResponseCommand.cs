/*
 * On a server maintenance notice, leaves Limbo for Home if Limbo is current. It then dispatches
 * SERVER_UNDER_MAINTENANCE in every case.
 */
using strange.extensions.command.impl;

namespace CoreNS
{
	public class ServerUnderMaintenanceResponseCommand : RawCommand
	{
		[Inject]
		public ISceneController sceneController { get; set; }

		public override void Run()
		{
			if(sceneController.IsCurrentScene("Limbo"))
			{
				sceneController.GoToHome(null);
			}

			dispatcher.Dispatch(CoreEvents.SERVER_UNDER_MAINTENANCE);
		}
	}
}
