/*
 * Carries one family's name and its category entries; the parameterless constructor starts with an
 * empty category list.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class FamilyProductDto
	{
		public List<CategoryProductDto> categories { get; set; }
		public string name { get; set; }

		public FamilyProductDto ()
		{
			this.categories = new List<CategoryProductDto>();
		}

		public FamilyProductDto (string name, List<CategoryProductDto> categories)
		{
			this.categories = categories;
			this.name = name;
		}
	}
}
