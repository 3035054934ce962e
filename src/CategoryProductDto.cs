/*
 * Carries one category's name and product entries; the parameterless constructor starts with an
 * empty product list.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class CategoryProductDto
	{
		public List<ProductDto> products { get; set; }
		public string name { get; set; }
		
		public CategoryProductDto()
		{
			this.products = new List<ProductDto>();
		}
		
		public CategoryProductDto(string name, List<ProductDto> products)
		{
			this.products = products;
			this.name = name;
		}
	}
}
