/*
 * Holds the string keys for avatar part types and for color categories. AvatarProxy matches
 * AvatarTypes values exactly against the type strings in component DTOs, so changing a value
 * breaks lookups of entries stored under the old string. ColorTypes values are uppercase and
 * separate from the part keys.
 */
namespace CoreNS
{
	public class AvatarTypes
	{
		public const string HAIR = "hair";
		public const string EYES = "eyes";
		public const string EYEBROWS = "eyebrows";
		public const string NOSE = "nose";
		public const string MOUTH = "mouth";
		public const string EARS = "ears";
		public const string FOREHEAD = "forehead";
		public const string CHEEKBONES = "cheekbones";
		public const string MOUTH_FEATURE = "mouthfeature";
		public const string EYE_FEATURE = "eyefeature";
		public const string BEARD = "beard";
		public const string MOUSTACHE = "moustache";
		public const string BASE_CLOTHES = "baseclothes";
		public const string TOP_CLOTHES = "topclothes";
		public const string NECKPIECE = "neckpiece";
		public const string HEADPIECE = "headpiece";
		public const string GLASSES = "glasses";
		public const string EARRINGS = "earrings";
		/// <summary>
		/// Unlike the other keys, this value differs from its constant's name.
		/// </summary>
		public const string MISCELANEOUS = "misc";
		public const string HEAD = "head";
		/// <summary>
		/// AvatarProxy derives the body from the sex and never reads a DTO entry of this type.
		/// </summary>
		public const string BODY = "body";
		public const string BACKGROUND = "background";
	}

	public class ColorTypes
	{
		public const string HAIR = "HAIR";
		public const string SKIN = "SKIN";
		public const string OBJECTS = "OBJECTS";
		public const string EYES = "EYES";
		public const string MAKEUP = "MAKEUP";
		public const string LIPS = "LIPS";
		public const string BACKGROUND = "BACKGROUND";
	}

}
