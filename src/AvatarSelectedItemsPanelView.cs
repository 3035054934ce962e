/*
 * Slides the selected-items panel in and out along X and fills its list and title. Show and
 * SelectCategory both open the panel when the shared view state says it is hidden, then render
 * either all selected items or one category's items. The state flag changes only in the tween
 * completion callbacks, after the half-second slide ends. Open and title positions shift by how
 * far the avatar display reference sits from -243.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class AvatarSelectedItemsPanelView : EventView
    {

        private const float WIDE_POSITION = 12;
        private const float REFERENCE_POSITION = -243;
        private const int CLOSE_POSITION = 1000;
        
        

        [Inject]
        public IAvatarConfiguratorViewState avatarConfiguratorViewState { get; set; }


        public ScrollAvatarometerSelectedItemView scrollSelectedItems;
        public GameObject avatarDisplayPositionReference;
        public UILabel title;
        public AvatarConfiguratorView avatarConfiguratorView;

        private float showXPosition;

        public void init()
        {
            // Runs through MyTimer.Defer. The title moves by minus the same offset that is added
            // to the open position.
            MyTimer.Defer(delegate() {
                Hide();
                MySprite.setX(title.gameObject, MySprite.getX(title.gameObject) - CalculateOffset());
            });
        }

        public void Show()
        {
            if (avatarConfiguratorViewState.IsSelectedItemsPanelHide())
            {
                ShowAnimation();
            }

            scrollSelectedItems.RenderSelectedItems();
            ShowSelectedItemsTitle();
        }

        public void SelectCategory(string category)
        {
            if (avatarConfiguratorViewState.IsSelectedItemsPanelHide())
            {
                ShowAnimation();
            }

            scrollSelectedItems.RenderCategoryItems(category);
            ShowCategoryTitle(category);
        }

        public void Hide()
        {
            // Returns early when the state already says hidden, so only a panel marked open is
            // tweened out to X 1000.
            if (avatarConfiguratorViewState.IsSelectedItemsPanelHide())
            {
                return;
            }
            MySprite.SetActive(gameObject, true);
            MySprite.TweenXY(gameObject, CLOSE_POSITION, MySprite.getY(gameObject), 0.5f, OnHideFisnihed);
            avatarConfiguratorView.HideColorAndOffsetbutton();
        }

        private void ShowSelectedItemsTitle()
        {
            title.text = Trans.Avatarometer.SELECTED_ITEMS_TITLE;
        }

        private void ShowCategoryTitle(string category)
        {
            // Example: category "hair" looks up the translation key
            // Avatarometer/hair_category_title.
            string path = "Avatarometer/" + category + "_category_title";
            title.text = Trans.Get(path);
        }

        private void ShowAnimation()
        {
            MySprite.SetActive(gameObject, true);
            MySprite.TweenXY(gameObject, CalculateOpenPosition(), MySprite.getY(gameObject), 0.5f, OnShowFisnihed);
        }

        private float CalculateOpenPosition()
        {
            return WIDE_POSITION + CalculateOffset();
        }

        /// <summary>
        /// Example: with the reference at x = -200, the offset is -200 - (-243) = 43 and the open X
        /// is 12 + 43 = 55.
        /// </summary>
        private float CalculateOffset()
        {
            return MySprite.getX(avatarDisplayPositionReference) - REFERENCE_POSITION;
        }

        private void OnShowFisnihed()
        {
            avatarConfiguratorViewState.ShowSelectedItemsPanel();
        }

        private void OnHideFisnihed()
        {
            // The object is deactivated only after the slide-out finishes, then the state is
            // marked hidden.
            MySprite.SetActive(gameObject, false);
            avatarConfiguratorViewState.HideSelectedItemsPanel();
        }
    }
}
