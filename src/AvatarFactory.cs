/*
 * Builds, copies and repairs avatars against the injected configuration. Clone round-trips the
 * avatar's DTO through the serializer and then sanitizes the result. CreateRandomAvatar picks a
 * sex and assembles a DTO from fixed id arrays and random palette entries, reading the palettes
 * from the configuration by key. SanetizeAvatar replaces every component whose (type, id) the
 * configuration does not know. For mandatory categories it uses DefaultComponentName, so the
 * per-sex id arrays also supply the fallbacks.
 */
using System;using strange.extensions.injector.api;using UnityEngine;using System.Collections.Generic;namespace CoreNS {
	public class AvatarFactory : IAvatarFactory {
		
		private AvatarColorConfiguration colorConfiguration = new AvatarColorConfiguration();

		/// <summary>
		/// Gets or sets the serializer.
		/// </summary>
		/// <value>The serializer.</value>
		[Inject]
		public ISerializer serializer{ get; set; }

		[Inject]
		public AvatarConfigurationBase avatarConfiguration{ get; set; }

		/// <summary>
		/// Candidate ids per category and sex. Index 0 of each array is also the default that
		/// DefaultComponentName returns.
		/// </summary>
		private string[] manHairs = { "33", "27" };
		private string[] manEyes = { "8", "5" };
		private string[] manEyesBrows = { "21", "23" };
		private string[] manMouth = { "1", "30" };
		private string[] manEars = { "1" };
		private string[] manHeads = { "4", "5" };
		private string[] manBaseClothes = { "1" };
		private string[] manNose = { "4" };
		
		private string[] womanHairs = { "18" };
		private string[] womanEyes = { "8", "5" };
		private string[] womanEyesBrows = { "21", "23" };
		private string[] womanMouth = { "1", "30" };
		private string[] womanEars = { "1" };
		private string[] womanHeads = { "4", "5" };
		private string[] womanBaseClothes = { "15" };
		private string[] womanNose = { "4" };
		
		/// <summary>
		/// Indexes into the palette lists that GetColors returns, one array per key. Each value
		/// must be a valid index in its list, or the lookup throws ArgumentOutOfRangeException.
		/// </summary>
		private int[] skinColor = { 0, 1, 2, 3, 5, 9, 10, 11, 14 };
		private int[] hairColor = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 18 };
		private int[] eyeColor = { 1, 2, 5, 6, 12, 13, 14, 18 };
		private int[] objectColor = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
		private int[] mouthColor = { 5, 6, 7, 8, 9, 10, 11, 12 };
		private int[] bgColor = { 2 };
		
		/// <summary>
		/// Seeded from the clock's ticks cast to int. One instance is shared by every random pick
		/// in this factory.
		/// </summary>
		private System.Random rnd = new System.Random((int)DateTime.Now.Ticks);
		
		public AvatarFactory () {}
		
		/// <summary>
		/// The serialize and deserialize round trip builds the new AvatarProxy from a freshly
		/// deserialized AvatarDto rather than from the source's own DTO object.
		/// </summary>
		public IAvatarProxy Clone (IAvatarProxy avatar) {
			
			string serializedAvatar = serializer.Serialize(avatar.AvatarDto);
			AvatarDto avatarDto = serializer.Deserialize<AvatarDto>(serializedAvatar);

			AvatarProxy avatarProxy = new AvatarProxy (avatarDto);
			SanetizeAvatar (avatarProxy);

			return avatarProxy;

		}

		public IAvatarProxy CreateRandomAvatar() {
			// Next(0, 2) returns 0 or 1, so each sex is chosen about half the time.
			if (rnd.Next (0, 2) == 0) {
				return CreateManAvatar ();
			} else {
				return CreateWomanAvatar ();
			}
		}

		/// <summary>
		/// A null avatar is ignored.
		/// </summary>
		public void SanetizeAvatar(IAvatar avatar) {

			if (avatar == null) {
				return;
			}

			// Iterates over a copy because ChangeComponent can replace entries in the avatar's own
			// list during the loop.
			List<IAvatarComponent> components = new List<IAvatarComponent>(avatar.GetComponents());
			components.ForEach(delegate(IAvatarComponent component) {

				IAvatarCategory category = avatarConfiguration.FindCategory(component.Type);
				IAvatarProduct product = avatarConfiguration.GetComponent(component.Type, component.Id);

				// Components whose product the configuration knows are kept unchanged.
				if (product != null) {
					return;
				}

				// FindCategory must return a category for every component type reached here, or
				// IsMandatory throws. A mandatory type gets DefaultComponentName's id, which is
				// string.Empty for a type that method does not list, such as "head".
				if (category.IsMandatory()) {
					string defaultComponentName = DefaultComponentName(category.Type, avatar.Sex);
					avatar.ChangeComponent(new AvatarComponent (category.Type, defaultComponentName));
				} else {
					//This product doesnt exit, remove it from avatar
					avatar.ChangeComponent(new AvatarComponent(category.Type, null));
				}
			});
		}

		/// <summary>
		/// Returns index 0 of the man or woman array for seven category names; IsMan() false
		/// selects the woman array. Example: ("baseclothes", man) gives "1" and ("baseclothes",
		/// woman) gives "15". Any other name gives string.Empty.
		/// </summary>
		public string DefaultComponentName(string categoryName, ISex sex) {

			if (categoryName == "hair") {
				if (sex.IsMan()) {
					return manHairs[0];
				} else {
					return womanHairs[0];
				}
			} else if (categoryName == "eyes") {
				if (sex.IsMan()) {
					return manEyes[0];
				} else {
					return womanEyes[0];
				}
			} else if (categoryName == "eyebrows") {
				if (sex.IsMan()) {
					return manEyesBrows[0];
				} else {
					return womanEyesBrows[0];
				}
			} else if (categoryName == "mouth") {
				if (sex.IsMan()) {
					return manMouth[0];
				} else {
					return womanMouth[0];
				}
			} else if (categoryName == "ears") {
				if (sex.IsMan()) {
					return manEars[0];
				} else {
					return womanEars[0];
				}
			} else if (categoryName == "baseclothes") {
				if (sex.IsMan()) {
					return manBaseClothes[0];
				} else {
					return womanBaseClothes[0];
				}
			} else if (categoryName == "nose") {
				if (sex.IsMan()) {
					return manNose[0];
				} else {
					return womanNose[0];
				}
			}
			return string.Empty;
		}


		#region Private methods
		
		/// <summary>
		/// Builds the DTO directly with nine components, passing colors only for eyes, mouth,
		/// baseclothes and background. Hair and skin colors are set at avatar level from the
		/// configuration's palettes. The result is not sanitized here.
		/// </summary>
		private IAvatarProxy CreateManAvatar () {
			
			List<AvatarComponentDto> avatarComponents = new List<AvatarComponentDto>();
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("hair", getRandomManHair())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("eyes", getRandomManEye(), getRandomEyesColor())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("eyebrows", getRandomManEyeBrows())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("mouth", getRandomManMouth(), getRandomMouthColor())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("ears", getRandomManEars())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("head", getRandomManHead())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("baseclothes", getRandomManBaseClothes(), getRandomBaseClothesColor())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("nose", getRandomManNose())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("background", "1", getRandomBackgroundColor())));
			AvatarDto avatarDto = new AvatarDto ();
			avatarDto.colorHair = new ColorDto(getRandomHairColor());
			avatarDto.colorSkin = new ColorDto(getRandomSkinColor());
			avatarDto.sex = new AvatarSexDto(AvatarDto.MAN);
			avatarDto.components = avatarComponents;
			return new AvatarProxy (avatarDto);
			
		}
		
		/// <summary>
		/// Uses the same layout as CreateManAvatar, with the woman id arrays and the WOMAN sex
		/// string.
		/// </summary>
		private IAvatarProxy CreateWomanAvatar () {
			
			List<AvatarComponentDto> avatarComponents = new List<AvatarComponentDto>();
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("hair", getRandomWomanHair())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("eyes", getRandomWomanEye(), getRandomEyesColor())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("eyebrows", getRandomWomanEyeBrows())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("mouth", getRandomWomanMouth(), getRandomMouthColor())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("ears", getRandomWomanEars())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("head", getRandomWomanHead())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("baseclothes", getRandomWomanBaseClothes(), getRandomBaseClothesColor())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("nose", getRandomWomanNose())));
			avatarComponents.Add (AvatarComponentDto.Create(new AvatarComponent("background", "1", getRandomBackgroundColor())));
			AvatarDto avatarDto = new AvatarDto ();
			avatarDto.colorHair = new ColorDto(getRandomHairColor());
			avatarDto.colorSkin = new ColorDto(getRandomSkinColor());
			avatarDto.sex = new AvatarSexDto(AvatarDto.WOMAN);
			avatarDto.components = avatarComponents;
			
			return new AvatarProxy (avatarDto);
			
		}
		
		/// <summary>
		/// Each id picker draws an index with the shared rnd and returns the matching entry of its
		/// array.
		/// </summary>
		private string getRandomManHair() {
			return manHairs[rnd.Next(0, manHairs.Length-1)];
		}
		
		private string getRandomManEye() {
			return manEyes[rnd.Next(0, manEyes.Length-1)];
		}
		
		private string getRandomManEyeBrows() {
			return manEyesBrows[rnd.Next(0, manEyesBrows.Length-1)];
		}
		
		private string getRandomManMouth() {
			return manMouth[rnd.Next(0, manMouth.Length-1)];
		}
		
		private string getRandomManEars() {
			return manEars[rnd.Next(0, manEars.Length-1)];
		}
		
		private string getRandomManHead() {
			return manHeads[rnd.Next(0, manHeads.Length-1)];
		}
		
		private string getRandomManBaseClothes() {
			return manBaseClothes[rnd.Next(0, manBaseClothes.Length-1)];
		}
		
		private string getRandomManNose() {
			return manNose[rnd.Next(0, manNose.Length-1)];
		}
		
		private string getRandomWomanHair() {
			return womanHairs[rnd.Next(0, womanHairs.Length-1)];
		}
		
		private string getRandomWomanEye() {
			return womanEyes[rnd.Next(0, womanEyes.Length-1)];
		}
		
		private string getRandomWomanEyeBrows() {
			return womanEyesBrows[rnd.Next(0, womanEyesBrows.Length-1)];
		}
		
		private string getRandomWomanMouth() {
			return womanMouth[rnd.Next(0, womanMouth.Length-1)];
		}
		
		private string getRandomWomanEars() {
			return womanEars[rnd.Next(0, womanEars.Length-1)];
		}
		
		private string getRandomWomanHead() {
			return womanHeads[rnd.Next(0, womanHeads.Length-1)];
		}
		
		private string getRandomWomanBaseClothes() {
			return womanBaseClothes[rnd.Next(0, womanBaseClothes.Length-1)];
		}
		
		private string getRandomWomanNose() {
			return womanNose[rnd.Next(0, womanNose.Length-1)];
		}
		
		/// <summary>
		/// Two-step lookup: rnd picks a position in skinColor, and the value found there indexes
		/// the SKIN palette list. The other color pickers follow the same pattern with their own
		/// array and key.
		/// </summary>
		private IAvatarColor getRandomSkinColor() {
			return avatarConfiguration.GetColors("SKIN")[skinColor[rnd.Next(0, skinColor.Length-1)]];
		}
		
		private IAvatarColor getRandomHairColor() {
			return avatarConfiguration.GetColors("HAIR")[hairColor[rnd.Next(0, hairColor.Length-1)]];
		}
		
		private IAvatarColor getRandomEyesColor() {
			return avatarConfiguration.GetColors("EYES")[eyeColor[rnd.Next(0, eyeColor.Length-1)]];
		}
		
		private IAvatarColor getRandomMouthColor() {
			return avatarConfiguration.GetColors("MAKEUP")[mouthColor[rnd.Next(0, mouthColor.Length-1)]];
		}
		
		private IAvatarColor getRandomBaseClothesColor() {
			return avatarConfiguration.GetColors("OBJECTS")[objectColor[rnd.Next(0, objectColor.Length-1)]];
		}

		private IAvatarColor getRandomBackgroundColor() {
			return avatarConfiguration.GetColors("BACKGROUND")[bgColor[rnd.Next(0, bgColor.Length-1)]];
		}

		#endregion
		
	}
}
