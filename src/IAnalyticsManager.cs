using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Sends analytics events and transactions.
	/// </summary>
	public interface IAnalyticsManager {
		void SendEvent(string eventName);
		void SendEvent(string eventName, IDictionary<string, object> eventData);
		void SendTransaction(string productId, decimal price, string currency);
	}
}
