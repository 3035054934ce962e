/*
 * Waits until core initialization finishes, then queues the scene controller's GoToSetAtlas
 * through MyTimer.Defer instead of calling it inside Run.
 */
using UnityEngine;
using strange.extensions.injector.api;

namespace CoreNS {
	public class CoreOnFinishedInitializeCommand : RawCommand {
		
		[Inject]
		public ISceneController sceneController { get; set; }
		
		public override void Run() {
			MyTimer.Defer(delegate {
				sceneController.GoToSetAtlas();
			});
		}
	}
}
