/*
 * Stores processed purchase records as one serialised list in PlayerPrefs under a single key.
 * Every public operation reads the whole list through All, changes it and writes it back through
 * PersistPurchases. Exceptions are swallowed throughout, so callers never see storage or
 * serialiser errors.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{

	public class AndroidProcessedPurchaseRepository : IProcessedPurchaseRepository
    {

		private const string PROCESSED_PURCHASE_KEY = "processedPur";
		[Inject]
		public ISerializer serializer{ get; set; }

		public AndroidProcessedPurchaseRepository ()
		{
		}
		
		/// <summary>
		/// Seeds an empty list when the key is missing; if anything throws, it returns a new empty
		/// list instead.
		/// </summary>
		public List<ProcessedPurchase> All()
		{
			try{
				InitializeDocument();

				string productData = PlayerPrefs.GetString( PROCESSED_PURCHASE_KEY );

				List<ProcessedPurchase> productProcessd = serializer.Deserialize<List<ProcessedPurchase>>( productData );
				return productProcessd;

			}catch{}
			return new List<ProcessedPurchase>();
		}

		public void Persist( ProcessedPurchase purchase )
		{
			try{
				
                List<ProcessedPurchase> purchases = this.All();

                // A record whose transactionID is already stored is ignored, and the first one
                // stays.
                if ( purchases.Exists(purchaseNode => purchaseNode.transactionID == purchase.transactionID)) {
					return;
				}

				purchases.Add( purchase );
				this.PersistPurchases(purchases);
			}catch{}
		}

        public void Remove(string transactionID) {
            try {

                List<ProcessedPurchase> purchases = this.All();
                // Removes every record with this ID and writes the list back even when none
                // matched.
                purchases.RemoveAll(pur => pur.transactionID == transactionID );
                this.PersistPurchases(purchases);
            } catch { }
        }

		private void InitializeDocument() {
			// An existing key is left alone, so stored records are never reset here.
			if( PlayerPrefs.HasKey( PROCESSED_PURCHASE_KEY ) )
				return;

			List<ProcessedPurchase> purchases = new List<ProcessedPurchase>();
			this.PersistPurchases( purchases );
		}
		
		private void PersistPurchases( List<ProcessedPurchase> purchases ) {
			string purchasesJson = this.serializer.Serialize(purchases);
			PlayerPrefs.SetString( PROCESSED_PURCHASE_KEY, purchasesJson );
		}
        
    }
	
}
