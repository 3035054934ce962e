/*
 * Names a product by its family, category and product names.
 */
namespace CoreNS
{
	public interface IProductIdentifier
	{
		string FamilyName { get; }
		string CategoryName { get; }
		string ProductName { get; }
	}
}
