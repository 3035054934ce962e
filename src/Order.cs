/*
 * Fixed IOrder holding one RealProduct; the field named productName holds the whole product
 * object.
 */
namespace CoreNS
{

    public class Order : IOrder{

		private RealProduct productName;

		public Order( RealProduct product ){
			this.productName = product;
		}
		public RealProduct RealProduct
		{
			get
			{
				return this.productName;
			}
        }
    }
}
