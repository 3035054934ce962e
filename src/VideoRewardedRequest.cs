/*
 * Rewarded-video request; each instance carries a fresh GUID string as RewardId, serialized under
 * key "A".
 */
using System;

namespace CoreNS {
	public class VideoRewardedRequest
	{
		public VideoRewardedRequest() {
			RewardId = System.Guid.NewGuid ().ToString();
		}

		[SfsConvert("A")]
		public string RewardId { get; set; }
	}
}
