/*
 * Presents an AvatarDto as an avatar. Each read rebuilds fresh AvatarComponent and AvatarColor
 * objects from the DTO's component list and color fields, and each write goes back into the DTO. A
 * component returned by a getter is therefore a copy: changing it does not change the avatar
 * unless it is passed to ChangeComponent, ChangeComponentColor or the offset changers. Components
 * are matched by their type string, and the first DTO entry with that type wins. A type with no
 * entry comes back as a component with a null id rather than as null, and Background and Body have
 * fixed fallbacks.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class AvatarProxy : IAvatarProxy
	{
		private AvatarDto avatarDto;

		public AvatarDto AvatarDto 
		{ 
			get 
			{ 
				return this.avatarDto;
			} 
		}
		
		public AvatarProxy(AvatarDto avatarDto)
		{
			this.avatarDto = avatarDto;
		}

		/// <summary>
		/// Builds a new color on every read, so a color returned earlier does not reflect later
		/// ChangeColorSkin calls.
		/// </summary>
		public IAvatarColor ColorSkin
		{
			get
			{
				return new AvatarColor(avatarDto.colorSkin.r, avatarDto.colorSkin.g, avatarDto.colorSkin.b);
			}
		}

		public IAvatarColor ColorHair
		{
			get
			{
				return new AvatarColor(avatarDto.colorHair.r, avatarDto.colorHair.g, avatarDto.colorHair.b);
			}
		}

		/// <summary>
		/// Matches the stored string exactly against Woman.NAME and then Man.NAME. Anything else,
		/// such as "both" or "Man" with a capital letter, gives UndefinedSex.
		/// </summary>
		public ISex Sex
		{
			get
			{
				if (avatarDto.sex.sex.Equals(Woman.NAME))
				{
					return new Woman();
				}
				else if(avatarDto.sex.sex.Equals(Man.NAME))
				{
					return new Man();
				}
				return new UndefinedSex();
			}
		}

		/// <summary>
		/// Each part getter passes its AvatarTypes key to findComponent, so a missing part yields a
		/// component whose IsActived is false.
		/// </summary>
		public IAvatarComponent Hair
		{
			get
			{
				return findComponent(AvatarTypes.HAIR);
			}
		}

		public IAvatarComponent Eyes
		{
			get
			{
				return findComponent(AvatarTypes.EYES);
			}
		}

		public IAvatarComponent EyesBrows
		{
			get
			{
				return findComponent(AvatarTypes.EYEBROWS);
			}
		}

		public IAvatarComponent Nose
		{
			get
			{
				return findComponent(AvatarTypes.NOSE);
			}
		}

		public IAvatarComponent Mouth
		{
			get
			{
				return findComponent(AvatarTypes.MOUTH);
			}
		}

		public IAvatarComponent Ears
		{
			get
			{
				return findComponent(AvatarTypes.EARS);
			}
		}

		public IAvatarComponent Forehead
		{
			get
			{
				return findComponent(AvatarTypes.FOREHEAD);
			}
		}

		public IAvatarComponent Cheekbones
		{
			get
			{
				return findComponent(AvatarTypes.CHEEKBONES);
			}
		}

		public IAvatarComponent MouthFeatures
		{
			get
			{
				return findComponent(AvatarTypes.MOUTH_FEATURE);
			}
		}

		public IAvatarComponent EyeFeatures
		{
			get
			{
				return findComponent(AvatarTypes.EYE_FEATURE);
			}
		}

		public IAvatarComponent Beard
		{
			get
			{
				return findComponent(AvatarTypes.BEARD);
			}
		}

		public IAvatarComponent Moustache
		{
			get
			{
				return findComponent(AvatarTypes.MOUSTACHE);
			}
		}

		public IAvatarComponent Clothes
		{
			get
			{
				return findComponent(AvatarTypes.BASE_CLOTHES);
			}
		}

		public IAvatarComponent TopClothes
		{
			get
			{
				return findComponent(AvatarTypes.TOP_CLOTHES);
			}
		}

		public IAvatarComponent Neckpiece
		{
			get
			{
				return findComponent(AvatarTypes.NECKPIECE);
			}
		}

		public IAvatarComponent HeadPiece
		{
			get
			{
				return findComponent(AvatarTypes.HEADPIECE);
			}
		}

		public IAvatarComponent Glasses
		{
			get
			{
				return findComponent(AvatarTypes.GLASSES);
			}
		}

		public IAvatarComponent Earrings
		{
			get
			{
				return findComponent(AvatarTypes.EARRINGS);
			}
		}

		public IAvatarComponent Miscelaneous
		{
			get
			{
				return findComponent(AvatarTypes.MISCELANEOUS);
			}
		}

		public IAvatarComponent Head
		{
			get
			{
				return findComponent(AvatarTypes.HEAD);
			}
		}

		public IAvatarComponent Background
		{
			get
			{
				IAvatarComponent component = findComponent(AvatarTypes.BACKGROUND);
				// findComponent never returns null, so the id test is what triggers this fallback.
				// The default uses id "1", a fixed RGB color and a (0, 0) offset, and it is not
				// written into the DTO.
				if (component == null || component.Id == null)
				{
					component = new AvatarComponent(AvatarTypes.BACKGROUND, "1", new AvatarColor (48, 164, 231), new Vec2(0, 0));
				}
				return component;
			}
		}

		public IAvatarComponent Body
		{
			get
			{
				// Body has no DTO entry and is derived from Sex on each read: id "1" for Man, and
				// "2" for Woman or an undefined sex.
				if(this.Sex.IsMan())
				{
					return new AvatarComponent(AvatarTypes.BODY, "1");
				}
				return new AvatarComponent(AvatarTypes.BODY, "2");
			}
		}
			
		public void ChangeColorSkin(IAvatarColor color)
		{
			// With no DTO the change is dropped without error. Otherwise a new ColorDto replaces
			// the old one rather than editing it.
			if (this.avatarDto == null)
			{
				return;
			}

			this.avatarDto.colorSkin = new ColorDto();
			this.avatarDto.colorSkin.r = color.R;
			this.avatarDto.colorSkin.g = color.G;
			this.avatarDto.colorSkin.b = color.B;
		}

		public void ChangeColorHair(IAvatarColor color)
		{
			if (this.avatarDto == null)
			{
				return;
			}

			this.avatarDto.colorHair = new ColorDto();
			this.avatarDto.colorHair.r = color.R;
			this.avatarDto.colorHair.g = color.G;
			this.avatarDto.colorHair.b = color.B;
		}

		public void ChangeComponent(IAvatarComponent avatarComponent)
		{
			// Matches by type only, so each type holds one id. An existing entry gets the new id
			// and keeps its color and offset, while a missing type is appended through
			// AvatarComponentDto.Create.
			AvatarComponentDto avatarComponentDto = this.avatarDto.components.Find(delegate(AvatarComponentDto componentNode) {return componentNode.type.Equals(avatarComponent.Type);});
			if (avatarComponentDto == null)
			{
				avatarComponentDto = AvatarComponentDto.Create(avatarComponent);
				avatarDto.components.Add(avatarComponentDto);
			}
			// Runs in both branches, so the stored id always equals avatarComponent.Id whatever
			// Create put there.
			avatarComponentDto.id = avatarComponent.Id;
		}

		public void ChangeComponentColor(IAvatarComponent avatarComponent, IAvatarColor color)
		{
			// The color and offset changers only edit existing entries, so a type not yet added
			// with ChangeComponent is ignored.
			AvatarComponentDto avatarComponentDto = FindComponentDto(avatarComponent.Type);
			if (avatarComponentDto == null) 
			{
				return;
			}
			avatarComponentDto.color = new ColorDto (color);
		}

		public void ChangeComponentOffsetX(IAvatarComponent avatarComponent, int offsetX)
		{
			AvatarComponentDto componentDto = FindComponentDto(avatarComponent.Type);
			if (componentDto == null)
			{
				return;
			}
			// Creates the offset on first write so that X can be set on its own;
			// ChangeComponentOffsetY does the same for Y.
			if (componentDto.offset == null)
			{
				componentDto.offset = new Vec2();
			}
			componentDto.offset.x = offsetX;
		}

		public void ChangeComponentOffsetY(IAvatarComponent avatarComponent, int offsetY)
		{
			AvatarComponentDto componentDto = FindComponentDto(avatarComponent.Type);
			if (componentDto == null)
			{
				return;
			}
			if (componentDto.offset == null)
			{
				componentDto.offset = new Vec2();
			}
			componentDto.offset.y = offsetY;
		}

		/// <summary>
		/// Returns one component per DTO entry, in list order, but each one is rebuilt by type. If
		/// two entries share a type, both results reflect the first of them.
		/// </summary>
		public List<IAvatarComponent> GetComponents()
		{
			List<IAvatarComponent> components = new List<IAvatarComponent>();

			foreach (AvatarComponentDto componentDto in avatarDto.components) {
				components.Add (findComponent (componentDto.type));
			}

			return components;
		}

		public IAvatarComponent GetComponent(string type)
		{
			return findComponent (type);
		}

		/// <summary>
		/// Compares ids by string value. A missing type has a null id, so it matches only when id
		/// is null.
		/// </summary>
		public bool IsComponentActived(string type, string id)
		{
			IAvatarComponent component =findComponent(type);
			if (component == null)
			{
				return false;
			}
			return component.Id == id;
		}

		/// <summary>
		/// Rebuilds a component from the first DTO entry of this type. Color and offset are set
		/// only when the entry has them; otherwise they stay null.
		/// </summary>
		private IAvatarComponent findComponent(string componentType)
		{
			AvatarComponentDto avatarComponentDto = FindComponentDto(componentType);

			if(avatarComponentDto == null)
				return new AvatarComponent (componentType, null);

			IAvatarComponent component = new AvatarComponent(avatarComponentDto.type, avatarComponentDto.id);
			
			if (avatarComponentDto.color != null)
			{
				component.ChangeColor(new AvatarColor(avatarComponentDto.color.r, avatarComponentDto.color.g, avatarComponentDto.color.b));
			}
			if (avatarComponentDto.offset != null)
			{
				// If the stored coordinates are fractional, the int cast truncates toward zero, so
				// 2.7 becomes 2 and -2.7 becomes -2.
				component.ChangeOffsetX((int)avatarComponentDto.offset.x);
				component.ChangeOffsetY((int)avatarComponentDto.offset.y);
			}

			return component;
		}

		private AvatarComponentDto FindComponentDto(string componentType)
		{
			// List.Find returns the first entry whose type equals componentType, or null if there
			// is none. The string match is case-sensitive.
			AvatarComponentDto avatarComponentDto = avatarDto.components.Find(delegate(AvatarComponentDto componentNode) {return componentNode.type.Equals(componentType);});
			return avatarComponentDto;
		}

	}
}
