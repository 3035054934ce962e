/*
 * Lists five state strings, three positive and two negative; each value equals its constant name,
 * so a state reads the same in comparisons and logs.
 */
namespace CoreNS
{
	public class MiniSlotsStates
	{
		public const string POSITIVE = "POSITIVE";
		public const string POSITIVE_DOUBLE = "POSITIVE_DOUBLE";
		public const string POSITIVE_CRAZY = "POSITIVE_CRAZY";

		public const string NEGATIVE = "NEGATIVE";
		public const string NEGATIVE_DOUBLE = "NEGATIVE_DOUBLE";

		public MiniSlotsStates()
		{
		}
	}
}
