/*
 * Stores processed purchases: lists them all, persists one, or removes one by transaction id.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IProcessedPurchaseRepository
	{
		List<ProcessedPurchase> All ();
		void Remove(string transactionID);
		void Persist (ProcessedPurchase purchase);
	}
}
