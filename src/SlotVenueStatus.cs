/*
 * Pairs the per-user and shared status read from one venue status response.
 */
namespace CoreNS
{
	public class SlotVenueStatus 
	{
		public SlotVenueStatus(SlotsUserStatus userStatus, SlotsSharedStatus sharedStatus){
			this.UserStatus = userStatus;
			this.SharedStatus = sharedStatus;
		}
	
		public SlotsUserStatus UserStatus{ get; private set;}

		public SlotsSharedStatus SharedStatus{ get; private set;}
	}
}
