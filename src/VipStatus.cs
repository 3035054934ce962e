/*
 * VIP state built from a VIP flag, a premium flag and an iOS subscription string. The enable and
 * disable methods return new instances instead of changing this one, and nothing else writes the
 * fields after construction.
 */
namespace CoreNS
{
	public class VipStatus
	{
		public const string NONE_SUBSCRIPTION = "none";
		public const string IOS_VIP_SUBSCRIPTION = "ios_vip";

		private bool vipEnable;
		private bool premiumEnable;
		private string iosSubscription;

		public VipStatus ()
		{
			this.vipEnable = false;
			this.premiumEnable = false;
			this.iosSubscription = NONE_SUBSCRIPTION;
		}

		public VipStatus (bool vipEnable)
		{
			this.vipEnable = vipEnable;
			this.premiumEnable = false;
			this.iosSubscription = NONE_SUBSCRIPTION;
		}

		public VipStatus (bool vipEnable, bool premiumEnable)
		{
			this.vipEnable = vipEnable;
			this.premiumEnable = premiumEnable;
			this.iosSubscription = NONE_SUBSCRIPTION;
		}

		public VipStatus (string iosSubscription)
		{
			this.vipEnable = false;
			this.premiumEnable = false;
			this.iosSubscription = iosSubscription;
		}

		public bool IsEnable()
		{
			// Any one source is enough: premium alone, or the iOS subscription alone, makes this
			// true.
			return this.vipEnable || this.premiumEnable || this.IsIosVipEnable();
		}

		public bool IsPremiumEnable()
		{
			return this.premiumEnable;
		}

		public bool IsIosVipEnable()
		{
			// String == compares text, so any value other than the iOS VIP constant counts as not
			// subscribed.
			return this.iosSubscription == IOS_VIP_SUBSCRIPTION;
		}

		public VipStatus EnableVip()
		{
			// The one-argument constructor resets premium to false and the subscription to none,
			// so EnableVip and DisableVip drop both.
			return new VipStatus (true);
		}

		public VipStatus DisableVip()
		{
			return new VipStatus (false);
		}

		public VipStatus EnablePremium()
		{
			// Keeps the VIP flag but, through the two-argument constructor, resets the
			// subscription to none; DisablePremium does the same.
			return new VipStatus (this.vipEnable, true);
		}

		public VipStatus DisablePremium()
		{
			return new VipStatus (this.vipEnable, false);
		}
	}
}
