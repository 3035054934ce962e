/*
 * One button in the avatarometer category strip. BindCategory stores the category name and the
 * owning scroll view and picks an icon sprite named after the category. A click calls back into
 * that scroll view, which updates the selection for every button. Select and Deselect set the
 * button's normal sprite from the two names captured in init, so init must run before either.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class OffsetScrollCategoryView : View
    {
        private string category = string.Empty;
        private ScrollAvatarometerCategoryView scrollView;

        public UIButton button;
        public UISprite icon;

        private bool womanCategoryDisable;
        private string normalBgSprite;
        private string selectedBgSprite;

        public OffsetScrollCategoryView()
        {

        }

        public void init()
        {
            normalBgSprite = button.normalSprite;
            selectedBgSprite = button.normalSprite;
        }

        public OffsetScrollCategoryView BindCategory(string category, ScrollAvatarometerCategoryView scrollView)
        {
            this.category = category;
            this.scrollView = scrollView;

            // Example: category "eyes" gets sprite avatarometer-icon-eyes.
            icon.spriteName = "avatarometer-icon-" + category;

            return this;
        }

        public void DisableForWoman()
        {
            womanCategoryDisable = true;
        }

        public bool IsDisableForWoman()
        {
            return womanCategoryDisable;
        }

        public void Deselect()
        {
            button.normalSprite = normalBgSprite;
        }

        public void Select ()
        {
            button.normalSprite = selectedBgSprite;
        }

        public bool IsCategoryBinded(string category)
        {
            // The comparison is case-sensitive and throws if the argument is null.
            return category.Equals(this.category);
        }

        public void onSelect()
        {
            scrollView.SelectCategory(category);
        }

        public void OnRemove()
        {
            scrollView = null;
        }
    }
}
