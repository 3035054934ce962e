/*
 * Clears the cached data of four injected providers and the panel loader's buffer. It then asks
 * Unity to unload assets that nothing references and forces a garbage collection.
 */
using UnityEngine;

using strange.extensions.injector.api;

namespace CoreNS {
	public class ClearProvidersBufferCommand : RawCommand {
		[Inject]
		public IMatchInfoProvider matchInfoProvider { get; set; }

		[Inject]
		public IMatchListProvider matchListProvider { get; set; }
		
		[Inject]
		public IPlayerInfoProvider playerInfoProvider { get; set; }

		[Inject]
		public IHighscoreProvider highscoreProvider { get; set; }

		[Inject]
		public IServerDatetimeProvider serverDatetimeProvider { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public IActionProvider actionProvider { get; set;}

		public override void Run() {
			matchInfoProvider.ClearBuffer();
			matchListProvider.ClearBuffer();
			highscoreProvider.ClearBuffer();
			playerInfoProvider.ClearBuffer();

			// flush panel buffer
			panelLoader.ClearBufferAndCallback();

			// free memory
			Resources.UnloadUnusedAssets();
			// Both calls come after the buffers are dropped, so objects the buffers held are no
			// longer referenced and can be reclaimed.
			System.GC.Collect();
		}

	}
}
