/*
 * Two constant user-variable keys, D and SD, inlined into callers.
 */
namespace CoreNS
{
	public class UserSfsVariables
	{
		public const string DESIGN 		= "D";
		public const string SECONDARY_DESIGN 		= "SD";
	}
}
