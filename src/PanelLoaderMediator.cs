using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Calls view.Init on register. Removal does nothing.
	/// </summary>
	public class PanelLoaderMediator : EventMediator
	{
        [Inject]
        public PanelLoaderView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }
        public override void OnRemove()
        {

        }
    }
}
