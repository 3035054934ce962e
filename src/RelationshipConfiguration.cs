/*
 * Exposes fixed friend and block list limits for regular, VIP and premium users as getters with
 * constant values; the class has no state.
 */
using strange.framework.api;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;
using strange.extensions.signal.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class RelationshipConfiguration : IRelationshipConfiguration
	{
		public RelationshipConfiguration ()
		{
		}

		//////////////////////////////
		// Friend Relations
		//////////////////////////////
		
		public int MaxFriendsRegularUser
		{
			// Friend limits grow with tier: 25 for regular, 150 for VIP and 5000 for premium.
			get {return 25;}
		}

		public int MaxFriendsVipUser
		{
			get {return 150;}
		}

		public int MaxFriendsPremiumUser
		{
			get {return 5000;}
		}
		
		//////////////////////////////
		// Blocked Relations
		//////////////////////////////
		public int MaxBlockedRegularUser
		{
			// All three block limits are the same value, 50000, so the tier does not change them.
			get {return 50000;}
		}

		public int MaxBlockedVipUser
		{
			get {return 50000;}
		}
		
		public int MaxBlockedPremiumUser
		{
			get {return 50000;}
		}

	}
}
