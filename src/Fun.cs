
/*
 * Debounce wraps a callback so it runs at most once per waitMillis window; a call made while the
 * window is open is dropped, not queued.
 */
namespace CoreNS {
	public class Fun {
		public Fun() {}

		public static BasicDelegate Debounce(BasicDelegate callback, int waitMillis) {
			bool executionAvailable = true;
			
			return new BasicDelegate(
					delegate() {
						if (!executionAvailable) {
							return;
						}
						
						executionAvailable = false;
						callback();
						
						MyTimer.setTimeout(
							new BasicDelegate( 
							              () => {
							executionAvailable = true;
							return;
						}), waitMillis, false);
						return;
					});
		}

	}
}
