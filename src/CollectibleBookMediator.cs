/*
 * Relays global open and purchase-result events to the collectibles book view, and removes the
 * same listeners when the mediator is removed.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CollectibleBookMediator : EventMediator
	{
		[Inject]
		public CollectibleBookView view{get; set;}

		public override void OnRegister()
		{
			view.Init ();
			dispatcher.AddListener(CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK, OnOpenCollectibles);
			dispatcher.AddListener(CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK_HIGHLIGHT_COLLECTIBLE, OnOpenCollectiblesHighlightCollectible );
			dispatcher.AddListener ("VALID_VIRTUAL_PURCHASE", OnSuccessPurchase);
			dispatcher.AddListener ("ERROR_VIRTUAL_PURCHASE", OnErrorPurchase);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK, OnOpenCollectibles);
			dispatcher.RemoveListener(CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK_HIGHLIGHT_COLLECTIBLE, OnOpenCollectiblesHighlightCollectible );
			dispatcher.RemoveListener ("VALID_VIRTUAL_PURCHASE", OnSuccessPurchase);
			dispatcher.RemoveListener ("ERROR_VIRTUAL_PURCHASE", OnErrorPurchase);
		}

		public void OnOpenCollectibles(IEvent evt)
		{

			// Data that is not a bool, including null, fails the cast and leaves the default
			// false.
			bool openFromHome = false;

			try{
				openFromHome = (bool) evt.data;
			}catch{
			}

			// Exceptions from the view are swallowed here, so a failed open does nothing.
			try{
				view.Show(openFromHome);
			}catch{}
		}

		public void OnOpenCollectiblesHighlightCollectible(IEvent evt)
		{
			// If the data is not a Collectible, the cast throws and the book is not shown.
			try{
				var collectible = (Collectible) evt.data;
				view.Show(collectible);
			}catch{
			}
		}

		/// <summary>
		/// Forwarded for every purchase; the view ignores the result unless it started a checkout
		/// itself.
		/// </summary>
		private void OnSuccessPurchase(IEvent evt)
		{
			view.OnPurchaseSuccess ();
		}

		private void OnErrorPurchase(IEvent evt)
		{
			view.OnPurchaseError ();
		}
	}
}
