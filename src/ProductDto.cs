/*
 * Carries one product's name and stock count; stock defaults to zero.
 */
namespace CoreNS
{
	public class ProductDto
	{
		public string name { get; set; }
		public int stock { get; set; }
		
		public ProductDto ()
		{
			this.stock = 0;
		}
		
		public ProductDto (string name, int stock)
		{
			this.name = name;
			this.stock = stock;
		}
	}
}
