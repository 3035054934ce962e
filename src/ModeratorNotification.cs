/*
 * Wraps a moderator message as a notification whose Type is always the constant "moderator".
 */
namespace CoreNS
{

    public class ModeratorNotification : INotification
    {

        private const string TYPE = "moderator";
        private string notificationType = TYPE;
        private string message = string.Empty;

        /// <summary>
        /// The message is stored exactly as given.
        /// </summary>
        public ModeratorNotification(string message)
        {
            this.message = message;
        }

        public string Type
        {
            get
            {
                return TYPE;
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
        }
    }
}
