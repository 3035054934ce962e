/*
 * When initialized, builds a password-reset link from the address returned by AssetsBundleUrl and
 * the session's language; it also reacts to hover on the button.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class RememberPasswordButtonView : EventView
    {

        [Inject]
        public ILanguageNormalizer languageNormalizer { get; set; }
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        private string url;

        public void Init()
        {
            // English adds no language segment, and any other locale becomes a path segment. For
            // example, a locale of es gives the base address followed by /es/resetting/request.
            string language = languageNormalizer.TranslateToLocale(session.Settings.Language);
            if (language == "en")
            {
                language = string.Empty;
            }
            else
            {
                language = "/" + language;
            }
            url = sfsConfig.AssetsBundleUrl() + language + "/resetting/request";
        }
        
        /// <summary>
        /// NGUI sends OnHover with true when the pointer enters and false when it leaves.
        /// </summary>
        void OnHover(bool isOver)
        {
            if (isOver)
            {
                EnableOpenLink();
            }
            else
            {
                DisableOpenLink();
            }
        }

        void EnableOpenLink()
        {
            try
            {
            }
            catch
            { }
        }

        public void DisableOpenLink()
        {
            try
            {
            }
            catch
            { }
        }
    }
}
