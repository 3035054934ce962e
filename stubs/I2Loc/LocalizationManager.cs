// Stands in for I2 Localization's LocalizationManager: the current language and the event that asks localized objects to refresh.
using System;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static string currentLanguage = "English";

		/// <summary>
		/// Names of the Resources prefabs that hold the LanguageSources.
		/// </summary>
		public static string[] GlobalSources { get; set; }

		public static event Action OnLocalizeEvent;

		/// <summary>
		/// Setting it, even to the same value, localizes everything again.
		/// </summary>
		public static string CurrentLanguage
		{
			get { return currentLanguage; }
			set
			{
				currentLanguage = value;
				LocalizeAll(true);
			}
		}

		public static void LocalizeAll(bool force)
		{
			Action handlers = OnLocalizeEvent;
			if (handlers != null)
				handlers();
		}
	}
}
