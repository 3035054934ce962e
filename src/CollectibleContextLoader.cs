/*
 * Binds only the collectibles book and card views to their mediators; it registers no services or
 * commands.
 */
using strange.extensions.context.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class CollectibleContextLoader : IContextLoader
	{
		public CollectibleContextLoader ()
		{
		}

		public void LoadServices (MVCSContext context)
		{
		}

		public void LoadMediators (MVCSContext context)
		{
			context.mediationBinder.Bind<CollectibleBookView> ().To<CollectibleBookMediator> ();
			context.mediationBinder.Bind<CollectibleView> ().To<CollectibleMediator> ();
		}

		public void LoadCommands (MVCSContext context)
		{
		}
	}
}
