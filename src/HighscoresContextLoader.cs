/*
 * Registers the three highscore views with their mediators in the MVCS context's mediation binder.
 * Service and command loading add nothing here.
 */
using strange.extensions.context.impl;

namespace CoreNS
{
	public class HighscoresContextLoader : IContextLoader
	{
		public void LoadServices(MVCSContext context)
		{
		}
		
		public void LoadMediators(MVCSContext context)
		{
			// Each binding makes the context attach that mediator whenever a view of the bound
			// type registers.
			context.mediationBinder.Bind<HighscoreView>().To<HighscoreMediator>();
			context.mediationBinder.Bind<HighscoreGridView>().To<HighscoreGridMediator>();
			context.mediationBinder.Bind<HighscoreRowView>().To<HighscoreRowMediator>();
		}
		
		public void LoadCommands(MVCSContext context)
		{
		}
	}
}
