/*
 * Holds the callback of one pending running match count request until the provider answers it with
 * a count.
 */
namespace CoreNS
{
    public class RunningMatchesCountBufferRequest
    {
        IntegerCallback callback;

        public RunningMatchesCountBufferRequest(IntegerCallback callback)
        {
            this.callback = callback;
        }

        public IntegerCallback Callback
        {
            get
            {
                return this.callback;
            }
        }
    }
}
