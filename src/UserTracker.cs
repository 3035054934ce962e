/*
 * Counts Home visits starting from zero; Reset clears the count through ResetVisitHome.
 */
namespace CoreNS
{
	public class UserTracker
	{
		public int HomeVisits {
			get;
			private set;
		}


		public UserTracker ()
		{
			HomeVisits = 0;
		}


		public void VisitHome() {
			this.HomeVisits++;
		}


		public void ResetVisitHome() {
			this.HomeVisits = 0;
		}

		public void Reset() {
			ResetVisitHome();
		}

	}
}
