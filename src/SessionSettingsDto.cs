/*
 * Holds per-session user settings with defaults set in the constructor. By default the language is
 * English, music and sound effects are on, country is 0, private chat is limited to friends, and
 * challenges and friendship notifications are open to all.
 */
using UnityEngine;

namespace CoreNS
{
    public class SessionSettingsDto
    {
       public SessionSettingsDto()
        {
            language = "en";
            music = true;
            fx = true;
            country = 0;
            privateChat = "PRIVATE_CHAT_FRIENDS_ONLY";
            challenge = "CHALLENGE_ALL";
            friendsNot = "FRIENDSHIP_NOTIFICATION_ALL";
        }

        public string language { get; set; }
        public bool music { get; set; }
        public bool fx { get; set; }
        public string privateChat { get; set; }
        public string challenge { get; set; }
        public string friendsNot { get; set; }
        public int country { get; set; }
    }
}
