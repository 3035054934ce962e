/*
 * Carries one serialized avatar string for RequestAvatarSave; the parameterless constructor leaves
 * it null.
 */
namespace CoreNS
{
	public class AvatarSaveRequest
	{
		public AvatarSaveRequest ()
		{
			
		}

		public AvatarSaveRequest (string serializedAvatar)
		{
			this.SerializedAvatar = serializedAvatar;
		}

		[SfsConvert("a")]
		public string SerializedAvatar {
			get;
			set;
		}
	}
}
