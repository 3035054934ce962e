/*
 * Carries a current and a new password as one pair; both are set in the constructor, never checked
 * for null, and exposed only through getters.
 */
namespace CoreNS
{
	public class ChangePasswordEvent
	{
		private IPassword currentPassword;
		private IPassword newPassword;

		public ChangePasswordEvent(IPassword currentPassword, IPassword newPassword)
		{
			this.currentPassword = currentPassword;
			this.newPassword = newPassword;
		}

		public IPassword CurrentPassword {
			get {
				return currentPassword;
			}
		}

		public IPassword NewPassword {
			get {
				return newPassword;
			}
		}
	}
}
