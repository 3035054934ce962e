/*
 * Turns a change-password event into a server request. It reads the raw current and new passwords
 * from the event payload and sends them to the server through the SmartFox mediator.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
    public class ChangePasswordRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        public override void Run()
        {
            // The success toast appears here, before the server answers. If the change fails,
            // ChangePasswordResponseCommand shows a separate error toast later.
            notificationPanelLauncher.Toast(Trans.Settings.PasswordModified);

            ChangePasswordEvent changePasswordEvent = (ChangePasswordEvent)evt.data;
            string currentRawPassword = changePasswordEvent.CurrentPassword.RawPassword;
            string newRawPassword = changePasswordEvent.NewPassword.RawPassword;

            // The constructor takes the new password first and the current one second.
            ChangePasswordRequest changePasswordRequest = new ChangePasswordRequest(newRawPassword, currentRawPassword);
            sfsMediator.RequestChangePassword(changePasswordRequest);
        }
    }
}
