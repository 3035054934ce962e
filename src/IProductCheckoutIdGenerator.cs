/*
 * Produces a checkout id string for a given product.
 */
namespace CoreNS
{
	public interface IProductCheckoutIdGenerator
	{
		string GenerateCheckoutId (IProduct product);
	}
}
