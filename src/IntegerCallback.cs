/*
 * Delegate type for callbacks that receive a single integer result.
 */
namespace CoreNS
{
	public delegate void IntegerCallback (int result);
}
