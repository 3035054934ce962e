/*
 * A match message whose Message text is looked up as a phrase key on every read. The lookup uses
 * the "Phrases/" prefix and falls back to the stored text. RawMessage exposes the untranslated
 * text, and Type is always "match".
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
    public class MatchChatMessage : IMatchChatMessage
    {
        private const string PHRASES_PREFIX = "Phrases/";

        private string message;
        private IPlayer sender;
        private List<IPlayer> receivers;

        public string Type
        {
            get
            {
                return "match";
            }
        }

        public string Message
        {
            get
            {
                // Translation is not cached, so each read performs a new lookup.
                return translate(this.message);
            }
        }

        public string RawMessage
        {
            get
            {
                return this.message;
            }
        }

        public IPlayer Sender
        {
            get
            {
                return this.sender;
            }
        }

        public List<IPlayer> Receivers
        {
            get
            {
                return this.receivers;
            }
        }

        public MatchChatMessage(string message, IPlayer sender, List<IPlayer> receivers)
        {
            this.message = message;
            this.sender = sender;
            this.receivers = receivers;
        }

        private string translate(string message)
        {
            string result = string.Empty;

            try
            {
                // For example, the stored text "gg" is looked up under the key "Phrases/gg". If
                // the lookup throws, the error is swallowed and result stays empty.
                result = Trans.Get(PHRASES_PREFIX + message);
            }
            catch
            {
            }

            // An empty lookup result falls back to the raw text, so unknown phrases still display.
            if (result.Equals(string.Empty))
            {
                result = message;
            }
            return result;
        }
    }
}
