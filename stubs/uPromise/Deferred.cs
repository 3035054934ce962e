// Stands in for uPromise's Deferred<T>: the write side that resolves or rejects its Promise once.
namespace uPromise
{
    public class Deferred<T>
    {
        public Promise<T> Promise { get; } = new Promise<T>();

        public void Resolve(T value)
        {
            Promise.Settle(true, value);
        }

        /// <summary>
        /// Resolves with default(T), as AdsManager does for a watched ad.
        /// </summary>
        public void Resolve()
        {
            Promise.Settle(true, default(T));
        }

        public void Reject()
        {
            Promise.Settle(false, default(T));
        }
    }
}
