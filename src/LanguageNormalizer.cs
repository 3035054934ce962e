/*
 * Converts free-form language input into either a language name (English, Spanish, French,
 * Portuguese) or a two-letter locale. It falls back to English or "en" when nothing matches. Both
 * methods try an exact match first, then a map lookup, then the first two characters of the input.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
    public class LanguageNormalizer : ILanguageNormalizer
    {
        private List<string> translations;
        private List<string> locales;
        private Dictionary<string, string> translationsMap;
        private Dictionary<string, string> localesMap;

        public LanguageNormalizer()
        {
            translations = new List<string>
            {
                "English",
                "Spanish",
                "French",
                "Portuguese"
            };

            locales = new List<string>
            {
                "en",
                "es",
                "fr",
                "pt"
            };

            translationsMap = new Dictionary<string, string>
            {
                { "en", "English" },
                { "es", "Spanish" },
                { "fr", "French" },
                { "pt", "Portuguese" }
            };

            localesMap = new Dictionary<string, string>
            {
                { "English", "en" },
                { "Spanish", "es" },
                { "French",  "fr" },
                { "Portuguese", "pt" }
            };
        }

        /// <summary>
        /// The order of tries is: the name exactly as given (case-sensitive), then the whole
        /// lowercased input as a locale key, then its first two lowercased characters. For example,
        /// "ES" gives "Spanish", "fr-CA" gives "French" and "german" gives "English".
        /// </summary>
        public string TranslateToUnityLanguage(string language)
        {
            if(translations.Contains(language))
            {
                return language;
            }
            else if(translationsMap.ContainsKey(language.ToLower()))
            {
            	return translationsMap[language.ToLower()];
            } 
            else if(translationsMap.ContainsKey(language.ToLower().Substring(0, 2)))
            {
	            return translationsMap[language.ToLower().Substring(0, 2)];
            }
            else
            {
                return "English";
            }
        }

        /// <summary>
        /// The order of tries is: the lowercased input as a locale, then the exact language name,
        /// then the first two lowercased characters. For example, "PT" gives "pt", "French" gives
        /// "fr", lowercase "english" gives "en" through its prefix, and "Italian" falls back to
        /// "en".
        /// </summary>
        public string TranslateToLocale(string language)
        {
            if(locales.Contains(language.ToLower()))
            {
                return language.ToLower();
            }
            else if(localesMap.ContainsKey(language))
            {
            	return localesMap[language];
            }
            else if(locales.Contains(language.Substring(0, 2).ToLower()))
            {
	            return language.Substring(0, 2).ToLower();
            }
            else
            {
                return "en";
            }
        }
    }
}
