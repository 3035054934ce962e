/*
 * Shows or hides the four offset buttons (thick, thin, up, down) for the rendered avatar category,
 * then lays them out again through the attached UIGrid. Render picks all four buttons, only up and
 * down, or none, depending on what the category allows. Both show paths return early unless the
 * shared view state reports the selected-items panel as hidden, so while that panel is open Render
 * switches no buttons on.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class AvatarOffsetView : EventView
    {
        [Inject]
        public IAvatarConfiguratorViewState avatarConfiguratorViewState { get; set; }

        public GameObject ThickButton;
        public GameObject ThinButton;
        public GameObject UpButton;
        public GameObject DownButton;

        private UIGrid grid;

        public void Render(IAvatarCategory avatarCategory)
        {

            // Total offset is tested first, so a category that allows both kinds gets all four
            // buttons.
            if (avatarCategory.IsTotalOffsetConfigurable())
            {
                ShowAllButtons();
            }else if(avatarCategory.IsVerticalOffsetConfigurable()){
                ShowVerticalButtons();
            }else
            {
                Hide();
            }

            // The grid is fetched on the first Render and cached; Reposition runs even when every
            // button was hidden.
            if (null == grid)
            {
                grid = GetComponent<UIGrid>();
            }
            grid.Reposition();
        }

        public void Hide()
        {
            MySprite.SetActive(ThickButton, false);
            MySprite.SetActive(ThinButton, false);
            MySprite.SetActive(UpButton, false);
            MySprite.SetActive(DownButton, false);
        }

        public void Show()
        {
            MySprite.SetActive(gameObject, true);
            ShowAllButtons();
        }

        public void ShowAllButtons()
        {
            if (false == avatarConfiguratorViewState.IsSelectedItemsPanelHide())
            {
                return;
            }

            MySprite.SetActive(ThickButton, true);
            MySprite.SetActive(ThinButton, true);
            MySprite.SetActive(UpButton, true);
            MySprite.SetActive(DownButton, true);
        }

        public void ShowVerticalButtons()
        {
            if (false == avatarConfiguratorViewState.IsSelectedItemsPanelHide())
            {
                return;
            }

            // Show calls ShowAllButtons, so thick and thin are switched on and then turned off
            // again just below.
            Show();

            MySprite.SetActive(ThickButton, false);
            MySprite.SetActive(ThinButton, false);
            MySprite.SetActive(UpButton, true);
            MySprite.SetActive(DownButton, true);
        }
    }
}
