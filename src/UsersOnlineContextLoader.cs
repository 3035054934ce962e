/*
 * Registers the online-users screen by binding its page, grid and row views to their mediators; it
 * adds no services or commands.
 */
using strange.extensions.context.impl;

namespace CoreNS
{
	public class UsersOnlineContextLoader : IContextLoader
	{
		public void LoadServices(MVCSContext context)
		{
		}

		public void LoadMediators(MVCSContext context)
		{
			context.mediationBinder.Bind<UsersOnlineView> ().To<UsersOnlineMediator> ();
			context.mediationBinder.Bind<UsersOnlineGridView> ().To<UsersOnlineGridMediator> ();
			context.mediationBinder.Bind<UsersOnlineRowView> ().To<UsersOnlineRowMediator> ();
		}

		public void LoadCommands(MVCSContext context)
		{
		}
	}
}
