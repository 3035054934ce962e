/*
 * Concrete category whose name is fixed at construction.
 */
namespace CoreNS
{
	public class CategoryProduct: AbstractCategoryProduct
	{
		private string _name;
		public override string Name
		{
			get {return this._name;}
		}
		
		public CategoryProduct(string _name)
		{
			this._name = _name;
		}
	}
}
