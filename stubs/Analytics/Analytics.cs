// Stands in for Unity Analytics (UnityEngine.Analytics): nothing is recorded or sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void SetUserGender(Gender gender)
		{
		}

		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
		}

		public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
		{
		}
	}

	public enum Gender
	{
		Male,
		Female
	}
}
