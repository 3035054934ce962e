using uPromise;

namespace CoreNS
{
	/// <summary>
	/// Shows interstitial and rewarded ads and keeps the player's ads info.
	/// </summary>
	public interface IAdsManager {
		Promise<AdsResult> Show();
		Promise<AdsResult> ShowRewarded();
		int CountAdsShown();
		void InitializePlayerAds(ISessionPlayer user);
		void DefineUserAdsInfo(UserAdsInfo userAdsInfo);
	}
}
