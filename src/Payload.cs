/*
 * Middle stage of the receipt: Receipt deserialises into it, then deserialises json again into
 * GooglePlayPayload.
 */
namespace CoreNS
{
    public class Payload
    {
        public Payload()
        {
        }

        public string json
        {
            get;
            set;
        }

        public string signature
        {
            get;
            set;
        }


    }
}
