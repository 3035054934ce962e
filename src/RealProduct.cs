/*
 * Price data for one product, with public setters and read-only PascalCase accessors.
 */
namespace CoreNS
{

    public class RealProduct
    {

        public string productName { get; set; }
        public float baseAmount { get; set; }
        public float discount { get; set; }

        public RealProduct()
        {
        }
        public string ProductName { get { return this.productName; } }
        public float BaseAmount { get { return this.baseAmount; } }
        public float Discount { get { return this.discount; } }
        /// <summary>
        /// The discount is a fraction: base 10 with discount 0.2 gives 10 × 0.8 = 8.
        /// </summary>
        public float FinalAmount { get { return this.baseAmount * (1f - this.Discount); } }
    }

}
