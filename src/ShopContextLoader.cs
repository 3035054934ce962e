/*
 * Configures the shop context's bindings. LoadMediators pairs each shop view type with a mediator,
 * so the framework attaches that mediator, with the view injected, whenever such a view appears.
 * The design panel, tile, preview and game icon each get the mediator listed beside them.
 * LoadCommands binds the CHECKOUT_CART event, which the design panel dispatches when buying, to
 * the checkout command. No services are bound here.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.sequencer.api;
using strange.extensions.sequencer.impl;
using UnityEngine;
using CoreNS;

namespace CoreNS
{
	public class ShopContextLoader : IContextLoader
	{
		public ShopContextLoader ()
		{
		}

		public void LoadServices(MVCSContext context)
		{
		}

		public void LoadMediators (MVCSContext context)
		{
			context.mediationBinder.Bind<ShopHomeView> ().To<ShopHomeMediator> ();
			context.mediationBinder.Bind<DesignPanelView> ().To<DesignPanelMediator> ();
			context.mediationBinder.Bind<DesignItemView> ().To<DesignItemMediator> ();
			context.mediationBinder.Bind <DesignItemPreviewView> ().To<DesignItemPreviewMediator> ();
			context.mediationBinder.Bind<DesignGameIconView> ().To<DesignGameIconMediator> ();
			context.mediationBinder.Bind<PhrasePanelView> ().To<PhrasePanelMediator> ();
			context.mediationBinder.Bind<PhraseItemView> ().To<PhraseItemMediator> ();
			context.mediationBinder.Bind<PhraseSortPanelView> ().To<PhraseSortPanelMediator> ();
			context.mediationBinder.Bind<PhraseSortItemView> ().To<PhraseSortItemMediator> ();
		}

		public void LoadCommands (MVCSContext context)
		{
			context.commandBinder.Bind ("CHECKOUT_CART").To<OnCheckoutRequestCommand> ();
		}
	}
}
