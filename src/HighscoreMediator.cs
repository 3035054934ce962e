/*
 * Mediator that starts the highscore panel by calling its view's Init once the view registers;
 * removal does nothing.
 */
namespace CoreNS {
    using strange.extensions.mediation.impl;

    public class HighscoreMediator : EventMediator
    {
    	#region BINDINGS
    	[Inject]
    	public HighscoreView view {get;set;}
    	#endregion

        public override void OnRegister()
        {
           view.Init();
        }

        public override void OnRemove()
        {
        }


    }
}
