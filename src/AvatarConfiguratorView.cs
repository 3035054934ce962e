/*
 * Drives the avatar editor screen. SelectCategory and SelectProduct change which component of the
 * shared configurator avatar is active, and they set lastSelectedComponent. The offset, color and
 * save actions then act on that component or on the current category. currentCategoryName and
 * lastSelectedComponent are the state that links the selection calls to the later editing calls,
 * so a category is normally selected before colors or offsets are changed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class AvatarConfiguratorView : EventView
	{
		[Inject]
		public IAvatarConfigurator avatarConfigurator { get; set; }
		
		[Inject]
		public IAvatarFactory avatarFactory { get; set; }

		[Inject]
		public IAvatarConfiguratorViewState avatarConfiguratorViewState { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }

		public ScrollAvatarometerCategoryView categoryScroll;
		public ScrollAvatarometerColorView colorScroll;
		public UnityEngine.GameObject changeColorButton;

		public AvatarOffsetView offsetWidget;
		public AvatarDisplayView avatarDisplay;

		/// <summary>
		/// Set by SelectCategory only when the avatar has an active component there, and always by
		/// SelectProduct; the offset buttons act on it.
		/// </summary>
		private IAvatarComponent lastSelectedComponent;
		private bool isColorConfigurationOpen;
		private AvatarColorConfiguration colorConfiguration = new AvatarColorConfiguration();
		private AvatarSpriteNameGenerator spriteNameGenerator = new AvatarSpriteNameGenerator();
		private string currentCategoryName = string.Empty;
		
		public void Init ()
		{
			MySprite.Deactivate (colorScroll.gameObject);
			ListCategories();
		}
		
		public void SelectCategory (AvatarSelectCategoryEvent selectCategoryEvent)
		{
			// Reset first, so a category with no active component leaves no component from the
			// previous category to be nudged by the offset buttons.
			lastSelectedComponent = null;
			currentCategoryName = selectCategoryEvent.category;
			IAvatarCategory category = avatarConfigurator.avatarConfiguration.FindCategory(currentCategoryName);
			IAvatar avatar = Avatar();
			IAvatarComponent component = avatar.GetComponent(currentCategoryName);
			offsetWidget.Render (category);

			if (component != null && component.IsActived()) {
				lastSelectedComponent = component;
				IAvatarProduct componentAvatar = avatarConfigurator.avatarConfiguration.GetComponent(lastSelectedComponent.Type, lastSelectedComponent.Id);
				// Mandatory categories fall back to the factory default id for the avatar's sex
				// when the worn component's id has no product in the configuration.
				if (componentAvatar == null && category.IsMandatory()) {
					string defaultId = avatarFactory.DefaultComponentName(category.Type, avatar.Sex);
					componentAvatar = avatarConfigurator.avatarConfiguration.GetComponent(lastSelectedComponent.Type, defaultId);
				}
				if (componentAvatar != null)
					SelectProduct(componentAvatar, true);
				// Dispatched even when no product was found, in which case the payload is null.
				contextDispatcher.Dispatch (AvatarometerEvents.ON_COLOR_AUTOSELECT, componentAvatar);
			}

			if(avatarConfigurator.GetAvatar().GetComponent(currentCategoryName) != null)
				ManageColorButton(currentCategoryName, avatarConfigurator.GetAvatar().GetComponent(currentCategoryName));
			else
				HideColorbutton();
		}

		public void SelectProduct (IAvatarProduct avatarProduct, bool notDelete = false)
		{
			IAvatarComponent component;
			string type = avatarProduct.Type;
			string productId = avatarProduct.Id;
			// Re-selecting a worn piece in a non-mandatory category removes it. For example,
			// tapping the active hat gives a component with a null id, unless notDelete is set; in
			// a mandatory category the same tap keeps it.
			bool isCurrentDelete = !avatarConfigurator.IsCategoryManadatory (type) &&
				avatarConfigurator.GetAvatar ().IsComponentActived (type, productId);
			if (isCurrentDelete && !notDelete) {
				component = new AvatarComponent (type, null);
			} else {
				component = new AvatarComponent (avatarProduct.Type, avatarProduct.Id);
			}
			lastSelectedComponent = component;
			
			avatarConfigurator.ChangeCompoment (component);
			ManageColorButton(type, component);
		}

		/// <summary>
		/// Categories in the list always show the color button. For any other category, the button
		/// stays hidden unless avatarDisplay has a sprite whose name the generator builds from the
		/// component with the "b" argument.
		/// </summary>
		private void ManageColorButton(string categoryName, IAvatarComponent avatarComponent)
		{
			var colorLessAvatarCategories = new System.Collections.Generic.List<string> {
				"head",
				"hair",
				"ears",
				"nose",
				"eyebrows",
				"beard",
				"moustache",
				"eyes",
				"background"
			};

			if(colorLessAvatarCategories.Contains(categoryName))
			{
				ShowColorbutton();
			}else{
				HideColorbutton();

				string spriteName = spriteNameGenerator.createSpriteName(avatarComponent, "b", string.Empty);
				if(avatarDisplay.ExistSprite(spriteName))
					ShowColorbutton();
			}
		}
		
		public void SelectColor (IAvatarColor avatarColor)
		{
			// Does nothing until SelectCategory has set a category.
			if (currentCategoryName.Equals (string.Empty))
				return;
			// Skin-colored categories recolor the skin, hair-colored categories recolor the hair,
			// and any other category recolors only its own component.
			if (IsCategorySkinColored (currentCategoryName))
			{
				avatarConfigurator.ChangeColorSkin (avatarColor);
			}
			else if(IsCategoryHairColored(currentCategoryName))
			{
				avatarConfigurator.ChangeColorHair (avatarColor);
			}
			else
			{
				avatarConfigurator.ChangeComponentColor (avatarConfigurator.GetAvatar().GetComponent(currentCategoryName), avatarColor);
			}
		}
		
		public void ShowSelectColor ()
		{
			// Each call flips the panel between open and closed.
			if (!isColorConfigurationOpen) {
				isColorConfigurationOpen = true;
			} else {
				isColorConfigurationOpen = false;
			}

			// Alpha is forced to 0 at once, so a reopened panel always fades in from invisible
			// over 0.15 s instead of flashing at its old alpha.
			TweenAlpha.Begin (colorScroll.gameObject, 0f, 0f, 0f);
			MySprite.SetActive(colorScroll.gameObject, isColorConfigurationOpen);
			if(isColorConfigurationOpen) {
				colorScroll.Render ();
				TweenAlpha.Begin (colorScroll.gameObject, 0.15f, 1f, 0f);
			}
		}

		public void Thicker()
		{
			// The offset buttons step lastSelectedComponent by one unit: Thicker and Thinner
			// change X by +1 and -1, and MoveUp and MoveDown change Y by +1 and -1.
			avatarConfigurator.ChangeComponentOffsetX (lastSelectedComponent, 1);
		}

		public void Thinner()
		{
			avatarConfigurator.ChangeComponentOffsetX (lastSelectedComponent, -1);
		}

		public void MoveUp()
		{
			avatarConfigurator.ChangeComponentOffsetY (lastSelectedComponent, 1);
		}

		public void MoveDown()
		{
			avatarConfigurator.ChangeComponentOffsetY (lastSelectedComponent, -1);
		}

		public void Save()
		{
			// The success prompt appears only when SaveAvatar returns true; a failed save shows
			// nothing.
			if(avatarConfigurator.SaveAvatar())
			{
				notificationPanelLauncher.Prompt(Trans.Avatarometer.avatar_save_success, null);
			}
		}

		public void HideColorAndOffsetbutton ()
		{
			MySprite.SetActive (changeColorButton, false);
			offsetWidget.Hide();
		}

		private void ShowColorbutton()
		{
			MySprite.Activate(changeColorButton);
		}

		private void HideColorbutton()
		{
			MySprite.Deactivate(changeColorButton);
		}
		
		private bool IsCategorySkinColored (string categoryName)
		{
			return colorConfiguration.IsCategorySkinColored(categoryName);
		}
		
		private bool IsCategoryHairColored (string categoryName)
		{
			return colorConfiguration.IsCategoryHairColored(categoryName);
		}
		
		private IAvatarComponent GetLastSelectedComponent ()
		{
			return lastSelectedComponent;
		}
		
		private void ListCategories ()
		{
			avatarConfigurator.avatarConfiguration.GetCategoryNames();
		}
		
		private IAvatar Avatar ()
		{
			return avatarConfigurator.GetAvatar();
		}
	}
}
