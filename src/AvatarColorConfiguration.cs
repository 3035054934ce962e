/*
 * Holds fixed avatar coloring rules: which body-part categories take the skin color, which take
 * the hair color, and a map from category name to a color type string. All lookups use exact,
 * case-sensitive string matches.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class AvatarColorConfiguration
	{
		/// <summary>
		/// "body" is skin-colored here but has no entry in colorTypeMap.
		/// </summary>
		List<string> skinCategories = new List<string>();
		List<string> hairCategories = new List<string>();
		Dictionary<string, string> colorTypeMap = new Dictionary<string, string>();

		public AvatarColorConfiguration()
		{
			skinCategories.Add("body");
			skinCategories.Add("head");
			skinCategories.Add("nose");
			skinCategories.Add("ears");

			hairCategories.Add("hair");
			hairCategories.Add("beard");
			hairCategories.Add("moustache");
			hairCategories.Add("eyebrows");

			colorTypeMap.Add("head", "SKIN");
			colorTypeMap.Add("hair", "HAIR");
			colorTypeMap.Add("eyes", "EYES");
			colorTypeMap.Add("baseclothes", "OBJECTS");
		  	colorTypeMap.Add("mouth", "LIPS");
		  	colorTypeMap.Add("ears", "SKIN");
		  	colorTypeMap.Add("nose", "SKIN");

		  	colorTypeMap.Add("eyebrows", "HAIR");
			colorTypeMap.Add("eyefeature", "OBJECTS");
			colorTypeMap.Add("mouthfeature", "OBJECTS");
		  	colorTypeMap.Add("forehead", "MAKEUP"); 
		  	colorTypeMap.Add("cheekbones", "MAKEUP"); 

		  	colorTypeMap.Add("beard", "HAIR");
		  	colorTypeMap.Add("moustache", "HAIR");
		  	colorTypeMap.Add("topclothes", "OBJECTS");
		  	colorTypeMap.Add("headpiece", "OBJECTS");
		  	colorTypeMap.Add("neckpiece", "OBJECTS");
		  	colorTypeMap.Add("glasses", "OBJECTS");
		  	colorTypeMap.Add("earrings", "OBJECTS");
		  	colorTypeMap.Add("misc", "OBJECTS");

		  	colorTypeMap.Add("background", "BACKGROUND");

		}

		/// <summary>
		/// Returns the stored dictionary itself, so any change a caller makes affects every later
		/// lookup.
		/// </summary>
		public Dictionary<string, string> ColorTypeMap
		{
			get { return colorTypeMap ; }
		}

		/// <summary>
		/// Example: "nose" returns true, while "Nose" returns false.
		/// </summary>
		public bool IsCategorySkinColored(string categoryName)
		{
			return skinCategories.Contains(categoryName);
		}

		public bool IsCategoryHairColored(string categoryName)
		{
			return hairCategories.Contains(categoryName);
		}

	}

}
