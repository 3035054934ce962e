/*
 * Describes an order by the real product it refers to.
 */
namespace CoreNS
{
	public interface IOrder
	{
		RealProduct RealProduct { get; }
	}
}
