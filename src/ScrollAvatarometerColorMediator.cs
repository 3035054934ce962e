/*
 * Initialises the colour scroll view on registration and forwards each category selection to it.
 * The event payload must be an AvatarSelectCategoryEvent, whose category field names the category
 * to show. Listener removal ignores exceptions.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class ScrollAvatarometerColorMediator : EventMediator
	{
		[Inject]
		public ScrollAvatarometerColorView view { get; set; }
		
		public override void OnRegister ()
		{
			view.Init();
			dispatcher.AddListener("ON_AVATAR_CATEGORY_SELECT", SelectCategory);
		}
		
		public override void OnRemove ()
		{	
			try {
				dispatcher.RemoveListener("ON_AVATAR_CATEGORY_SELECT", SelectCategory);
			} catch (Exception) {
			}
		}
		
		private void SelectCategory(IEvent evt)
		{
			AvatarSelectCategoryEvent payload = (AvatarSelectCategoryEvent) evt.data;
			view.SelectCategory(payload.category);
		}
	}
}
