/*
 * Drives one option icon in the CustomMatch menu: offline the options act as radio buttons, online
 * as independent check boxes. Offline, Init clears every matching option under the CustomMatch
 * object and then checks this one. Options match when isPlayersMode agrees; all players-mode
 * options match each other, while other options match only when gameMode is also the same, so each
 * game mode forms its own exclusive group.
 */
using UnityEngine;

namespace CoreNS
{
    public class CustomMatchOption : MonoBehaviour
    {
        public bool isPlayersMode;
        public int gameMode;
        public int modeValue;
        public bool isActive;

        private const string CustomMatchName = "CustomMatch";
        private const string OptionsRadioButtonChecked = "radiobutton-checked";
        private const string OptionsRadioButtonUnchecked = "radiobutton-unchecked";
        private const string OptionsCheckBoxChecked = "checkbox-checked";
        private const string OptionsCheckBoxUnchecked = "checkbox-unchecked";
        private const string IconName = "Icon";

        public void Init(bool offline)
        {
            DeactivateSimilar(offline);
            Activate(offline);    
        }

        /// <summary>
        /// Does nothing online. Offline it walks every Transform under the object named
        /// CustomMatch, this option included, and deactivates each CustomMatchOption in the same
        /// group, so Activate can then check just this one.
        /// </summary>
        private void DeactivateSimilar(bool offline)
        {
            if (!offline) return;

            CustomMatchOption customMatchOption;
            Transform[] customMatchOptions = GameObject.Find(CustomMatchName).gameObject.GetComponentsInChildren<Transform>();

            foreach (Transform option in customMatchOptions)
            {
                GameObject gameObject = option.gameObject;
                customMatchOption = gameObject.GetComponent<CustomMatchOption>();

                if (customMatchOption == null) continue;

                if (customMatchOption.isPlayersMode == isPlayersMode)
                {
                    // Example: with gameMode 2, a non-players option with gameMode 3 is left
                    // alone, while every players-mode option is cleared whatever its gameMode.
                    if (isPlayersMode || customMatchOption.gameMode == gameMode)
                    {
                        gameObject.GetComponent<CustomMatchOption>().Deactivate(offline);
                    }
                }
            }
        }

        public void Activate(bool offline)
        {
            UISprite icon = transform.Find(IconName).gameObject.GetComponent<UISprite>();

            if (offline)
            {
                DeactivateSimilar(offline);
                icon.spriteName = OptionsRadioButtonChecked;
                isActive = true;
            }
            else
            {
                // Online toggles: an active option becomes unchecked and inactive, and an inactive
                // one becomes checked and active.
                icon.spriteName = isActive ? OptionsCheckBoxUnchecked : OptionsCheckBoxChecked;
                isActive = !isActive;
            }
        }

        public void Deactivate(bool offline)
        {
            UISprite icon = transform.Find(IconName).gameObject.GetComponent<UISprite>();
            isActive = false;

            if (offline)
            {
                icon.spriteName = OptionsRadioButtonUnchecked;
            }
            else
            {
                icon.spriteName = OptionsCheckBoxUnchecked;
            }
        }
    }
}
