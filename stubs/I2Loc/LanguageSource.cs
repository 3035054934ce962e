// Stands in for I2 Localization's LanguageSource: a component with a list of languages and each term's text per language, filled from a Resources prefab.
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Prefab form: { "languages": [ "English", ... ], "terms": { "Category/Term": [ text per language, ... ] } }.
	/// </summary>
	public class LanguageSource : MonoBehaviour
	{
		public List<string> languages = new List<string>();
		public Dictionary<string, string[]> terms = new Dictionary<string, string[]>();

		/// <summary>
		/// The term's text in LocalizationManager.CurrentLanguage, or string.Empty where the term
		/// or its text in that language is absent.
		/// </summary>
		public string GetTermTranslation(string term)
		{
			string[] texts;
			int index = languages.IndexOf(LocalizationManager.CurrentLanguage);
			if (term == null || index < 0 || !terms.TryGetValue(term, out texts) || index >= texts.Length || texts[index] == null)
				return string.Empty;
			return texts[index];
		}
	}
}
