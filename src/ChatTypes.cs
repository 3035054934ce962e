/*
 * String tags compared against ChatMessageDto.type to choose how each message is resolved.
 */
namespace CoreNS
{
    public class ChatTypes
    {
        public const string PRIVATE = "private";
        public const string NOTIFICATION = "notification";
        public const string MATCH = "match";
        public const string PUBLIC = "public";
    }
}
