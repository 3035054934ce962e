/*
 * Constants for the four language names and their two-letter locales, the same values that
 * LanguageNormalizer maps between.
 */
using UnityEngine;

namespace CoreNS
{
	public class LanguageType
	{
		public const string ENGLISH = "English";
		public const string SPANISH = "Spanish";
		public const string FRENCH = "French";
		public const string PORTUGUESE = "Portuguese";
		
		public const string EN = "en";
		public const string ES = "es";
		public const string FR = "fr";
		public const string PT = "pt";

	}
}
