/*
 * Initialises the game panel view on registration; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class GamePanelMediator : EventMediator
    {
        [Inject]
        public GamePanelView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
            
        }
    }
}
