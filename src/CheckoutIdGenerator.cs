/*
 * Joins ids into one string with '|' between them, and splits such a string back into a list.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class CheckoutIdGenerator : ICheckoutIdGenerator	{
		private const char SEPARATOR = '|';

		public CheckoutIdGenerator	()
		{
		}

		public string GenerateCheckoutId (List<string> checkoutIds)
		{
			string checkoutId = string.Empty;
			checkoutIds.ForEach(id => {
				checkoutId += id + SEPARATOR;
			});
			// Drops the trailing '|': a, b, c gives "a|b|c". Every trailing separator goes, so a
			// and "" also give just "a".
			checkoutId = checkoutId.TrimEnd(SEPARATOR);
			return checkoutId;
		}

		public string GenerateCheckoutId (string primaryId, string secondaryId, string tertiaryId)
		{
			List<string> checkoutIds = new List<string> ();
			checkoutIds.Add (primaryId);
			checkoutIds.Add (secondaryId);
			checkoutIds.Add (tertiaryId);
			return this.GenerateCheckoutId (checkoutIds);
		}

		public List<string> ExtractIds (string checkoutIds)
		{
			string[] ids = checkoutIds.Split(SEPARATOR);
			return new List<String> (ids);
		}
	}
}
