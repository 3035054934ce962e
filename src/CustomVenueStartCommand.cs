/*
 * Start command for the venue scene; it only points the panel loader at the base object held by
 * the scene's CustomVenueStrange component.
 */
using UnityEngine;

namespace CoreNS
{
    public class CustomVenueStartCommand : RawCommand
    {
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        [Inject]
        public IAnalyticsManager analyticsManager { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public SceneTransitionService sceneTransitionService { get; set; }

        public override void Run()
        {
           panelLoader.SetBaseGameObject(CastedContextView().panelLoaderGameObjectBase);
        }

        /// <summary>
        /// GetComponent returns null if the context view has no CustomVenueStrange.
        /// </summary>
        private CustomVenueStrange CastedContextView()
        {
            return ContextView.GetComponent<CustomVenueStrange>();
        }
	}
}
