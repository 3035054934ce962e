/*
 * Mutable ad outcome that starts Pending unless given a value; each setter overwrites the state
 * and each Has method tests for exactly one value. Pending has no setter or test of its own, so it
 * shows only as every Has method returning false.
 */
using UnityEngine;
using CoreNS;

namespace CoreNS {
	public class AdsResult
	{
		public enum ShowResult { Failed, Skipped, Finished, Pending, SHOW_VIP_ADVANTAGES, NO_AD_ADVANTAGE };
		private ShowResult result;

		public AdsResult(ShowResult result) {
			this.result = result;
		}

		public AdsResult() {
			this.result = ShowResult.Pending;
		}

		public void Finish() {
			this.result = ShowResult.Finished;
		}

		public void Skip() {
			this.result = ShowResult.Skipped;
		}

		public void Fail() {
			this.result = ShowResult.Failed;
		}

		public void ShowVipAdvantages() {
			this.result = ShowResult.SHOW_VIP_ADVANTAGES;
		}

		public void ShowNoAdAdvantages() {
			this.result = ShowResult.NO_AD_ADVANTAGE;
		}

		public bool HasFinished() {
			return result == ShowResult.Finished;
		}

		public bool HasSkipped() {
			return result == ShowResult.Skipped;
		}

		public bool HasFail() {
			return result == ShowResult.Failed;
		}

		public bool HasShowVipAdvantages() {
			return result == ShowResult.SHOW_VIP_ADVANTAGES;
		}

		public bool HasShowNoAdAdvantages() {
			return result == ShowResult.NO_AD_ADVANTAGE;
		}

	}

}
