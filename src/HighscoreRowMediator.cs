/*
 * Mediator bound to each highscore row view; it holds the injected view and does nothing on
 * register or removal.
 */
namespace CoreNS {
    using strange.extensions.mediation.impl;

    public class HighscoreRowMediator : EventMediator
    {
        #region BINDINGS
        [Inject]
        public HighscoreRowView view {get;set;}
        #endregion

        public override void OnRegister()
        {
           
        }

        public override void OnRemove()
        {
        }

        
    }
}
