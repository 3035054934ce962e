/*
 * Has only an empty parameterless constructor and holds no data.
 */
namespace CoreNS
{
	public class ResponseLostAction
	{
		public ResponseLostAction ()
		{
		}
	}
}
