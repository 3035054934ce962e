/*
 * Lists the colours available for a chosen avatar category in a pooled scroll view. Init must run
 * first: it creates the pool, captures the avatar configuration and hides the template.
 * SelectCategory maps the category to a colour type and loads that type's colours. Render then
 * shows one pooled item per colour, cloning more from ColorItemReference when the pool is too
 * small.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class ScrollAvatarometerColorView : EventView
	{
		public GameObject ColorItemReference; 
		
		public UIScrollView scrollView;
		
		private const float distance = 180f;
		
		[Inject]
		public IAvatarConfigurator avatarConfigurator {get;set; }

		private AvatarConfigurationBase avatarConfig;
		
		private AvatarColorConfiguration colorConfiguration = new AvatarColorConfiguration();
		
		private List<IAvatarColor> colors;
		private List<OffsetScrollColorView> scroolItemPool;
		
		public void Init()
		{
			scroolItemPool = new List<OffsetScrollColorView>();
			avatarConfig = avatarConfigurator.avatarConfiguration;
			MySprite.SetActive(ColorItemReference, false);
		}
		
		public void SelectCategory(string category)
		{
			// The category is translated into a colour type before the configuration is asked for
			// colours, so category and colour type names can differ.
			string colorType = colorConfiguration.ColorTypeMap[category];
			colors = avatarConfig.GetColors(colorType);

			Render();
		}
		
		/// <summary>
		/// Render reads colors, so SelectCategory must have set it first.
		/// </summary>
		public void Render()
		{
			// Hiding every item first means that pool items beyond the current colour count stay
			// hidden. For example, after switching from 8 colours to 5, items 5 to 7 remain
			// inactive.
			HideAll();
			for (int i=0; i < colors.Count; i++) {
				OffsetScrollColorView view = GetScrollItemView(i);
				MySprite.SetActive(view.gameObject, true);
				view.BindColor(colors[i]);
			}
		}
		
		private OffsetScrollColorView GetScrollItemView (int index)
		{
			if (index >= scroolItemPool.Count) {
				CreateScrollItemView(index);
			}
			
			return scroolItemPool[index];
		}
		
		private void CreateScrollItemView (int index)
		{
			// Creates every missing slot from the pool size through index. Each new item is
			// parented beside the template, scaled to 1 and activated.
			for(int i = scroolItemPool.Count; i <= index; i++) {
				GameObject item = (GameObject) Instantiate(ColorItemReference);
				item.name = "Scroll Color View " + i;
				item.transform.parent = ColorItemReference.transform.parent;
				
				MySprite.setX(item, distance*(index-1));
				MySprite.setY(item, 0f);
				MySprite.setScaleXY(item, 1f, 1f);
				MySprite.SetActive(item, true);
				scroolItemPool.Add(item.GetComponent<OffsetScrollColorView>());
			}
		}
		
		private void HideAll ()
		{
			foreach (OffsetScrollColorView view in scroolItemPool)
			{
				MySprite.SetActive(view.gameObject, false);
			}
		}
	}
}
