/*
 * Runs the strip of category buttons. Awake sizes the scroll panel's clip rectangle for the screen
 * aspect ratio. Init runs its body at most once: it binds a fixed list of category names to the
 * button views in order, hides beard and moustache for a female avatar, and lays out the grid. A
 * button click comes back through SelectCategory, which highlights the matching button, deselects
 * the others and broadcasts ON_CATEGORY_SELECT with the category name.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
    public class ScrollAvatarometerCategoryView : EventView
    {
        private const float OFFSET_DISTANCE = 170f;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        [Inject]
        public IAvatarConfigurator avatarConfigurator { get; set; }


        private List<string> categoryNamesMap;
        public List<OffsetScrollCategoryView> offsets;


        public UIScrollView scrollView;
        public UIGrid grid;
        private UIPanel scrollViewPanel;
        private bool isInitialized = false;


        public ScrollAvatarometerCategoryView()
        {

        }

        void Awake()
        {
            scrollViewPanel = scrollView.GetComponent<UIPanel>();

            // Three layouts, for 4:3, 16:10 and everything else. Each one sets the panel rectangle
            // and the clip offset X and keeps the current clip offset Y.
            if (MyInput.Is4_3())
            {
                scrollViewPanel.SetRect(-17f, 0f, 576f, 630f);
                scrollViewPanel.clipOffset = new Vector2(0f, scrollViewPanel.clipOffset.y);
            }
            else if (MyInput.Is16_10())
            {
                scrollViewPanel.SetRect(-329f, 0f, 784f, 630f);
                scrollViewPanel.clipOffset = new Vector2(417f, scrollViewPanel.clipOffset.y);
            }
            else
            {
                scrollViewPanel.SetRect(-55f, 0f, 920f, 630f);
                scrollViewPanel.clipOffset = new Vector2(208f, scrollViewPanel.clipOffset.y);
            }
        }

        public void Init()
        {
            // The flag is set only after binding and layout finish, so later calls return at once.
            if (isInitialized)
            {
                return;
            }

            BindCategories();
            PosicionateOffsets();
            grid.Reposition();

            isInitialized = true;
        }

        private void PosicionateOffsets()
        {


            foreach(OffsetScrollCategoryView offset in offsets)
            {
                // Only buttons flagged through DisableForWoman are hidden, and only for a female
                // avatar; nothing here shows them again.
                if(avatarConfigurator.GetAvatar().Sex.IsWoman() && offset.IsDisableForWoman())
                {
                    MySprite.SetActive(offset.gameObject, false );
                }
            }

            grid.Reposition();

        }

        public void SelectCategory(string category)
        {
            ChangeBg(category);
            AvatarSelectCategoryEvent avatarSelectCategoryEvent = new AvatarSelectCategoryEvent(category);
            contextDispatcher.Dispatch(AvatarometerEvents.ON_CATEGORY_SELECT, avatarSelectCategoryEvent);
        }

        private void ChangeBg(string category)
        {
            foreach(OffsetScrollCategoryView offset in offsets)
            {
                // Every button is visited: buttons bound to the category are selected and all
                // others deselected, so one stays highlighted when names are unique.
                if(offset.IsCategoryBinded(category))
                {
                    offset.Select();
                }else
                {
                    offset.Deselect();
                }
            }
        }

        private void BindCategories()
        {
            // Binding goes by list index, from offsets[0] for head to offsets[20] for background.
            // The list needs at least 21 entries, and reordering it in the scene changes which
            // button shows which category.
            categoryNamesMap = new List<string>();
            int i = 0;
            offsets[i++].BindCategory("head", this);
            offsets[i++].BindCategory("hair", this);
            offsets[i++].BindCategory("eyes", this);
            offsets[i++].BindCategory("mouth", this);
            offsets[i++].BindCategory("baseclothes", this);
            offsets[i++].BindCategory("topclothes", this);
            offsets[i++].BindCategory("ears", this);
            offsets[i++].BindCategory("nose", this);
            offsets[i++].BindCategory("eyebrows", this);
            // BindCategory returns the button, so the woman flag is chained onto it; beard and
            // moustache are the only categories flagged.
            offsets[i++].BindCategory("beard", this).DisableForWoman();
            offsets[i++].BindCategory("moustache", this).DisableForWoman();
            offsets[i++].BindCategory("headpiece", this);
            offsets[i++].BindCategory("glasses", this);
            offsets[i++].BindCategory("eyefeature", this);
            offsets[i++].BindCategory("mouthfeature", this);
            offsets[i++].BindCategory("misc", this);
            offsets[i++].BindCategory("cheekbones", this);
            offsets[i++].BindCategory("neckpiece", this);
            offsets[i++].BindCategory("forehead", this);
            offsets[i++].BindCategory("earrings", this);
            offsets[i++].BindCategory("background", this);
        }


    }
}
