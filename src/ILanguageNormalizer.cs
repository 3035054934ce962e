/*
 * Translates a language string to a Unity language name or to a locale.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ILanguageNormalizer {
		string TranslateToUnityLanguage (string language);
		string TranslateToLocale (string language);
	}
}
