/*
 * Requests the server date-time through a callback and clears all outstanding requests.
 */
namespace CoreNS
{
	public interface IServerDatetimeProvider
	{
		void Request (DatetimeCallback callback);
		void ClearAllRequests ();
	}
}
