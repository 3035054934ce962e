/*
 * Binds the matches-list views, including each grid row and the match-detail panel, to their
 * mediators in a Strange MVCS context; loading services and commands adds nothing.
 */
using strange.extensions.context.impl;

namespace CoreNS
{
    public class MatchesListContextLoader : IContextLoader
    {

        public void LoadServices(MVCSContext context)
        {
        }

        public void LoadMediators(MVCSContext context)
        {
            context.mediationBinder.Bind<MatchesListView>().To<MatchesListMediator>();
            context.mediationBinder.Bind<MatchesListGridView>().To<MatchesListGridMediator>();
            context.mediationBinder.Bind<MatchesListRowView>().To<MatchesListRowMediator>();
            context.mediationBinder.Bind<MatchInfoView>().To<MatchInfoMediator>();
        }

        public void LoadCommands(MVCSContext context)
        {
        }
    }
}
