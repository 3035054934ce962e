/*
 * Joins ids into one checkout string, and ExtractIds turns such a string back into a list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface ICheckoutIdGenerator  {
		string GenerateCheckoutId(List<string> checkoutIds);
		string GenerateCheckoutId(string primaryId,string secondaryId,string tertiaryId);
		List<string> ExtractIds(string checkoutIds);

	}
}
