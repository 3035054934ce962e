/*
 * Produces at most one automatic chat reply per distinct incoming phrase, or none at all. Answer
 * first rolls SkipAnswer, then looks up the message's raw text in a fixed table of phrase names
 * through GetAnswer, which picks one candidate at random, and builds a reply message. A reply is
 * dropped when this instance has already answered the phrase or when the table has no entry for
 * it. Besides the skip flag fixed at construction, the only state kept between calls is
 * answeredMessages, which holds the phrases that were answered.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
    public class PhraseAnswerMachine : IPhraseAnswerMachine
    {
        /// <summary>
        /// Threshold for rolls from Next(100), which yields 0 to 99: only 51 to 99 count as skips,
        /// which is 49 of the 100 values, or about a 49 percent chance.
        /// </summary>
        private const int SKIP_ANSWER_PERCENT = 50;
        /// <summary>
        /// Set once in the constructor; when true, SkipAnswer returns true on every call, so this
        /// instance never answers.
        /// </summary>
        private bool hasToSkipAllAnswers;
        /// <summary>
        /// Raw texts already answered; a text is added only when it produced a reply, so a skipped
        /// or unknown text can still be answered later.
        /// </summary>
        private List<string> answeredMessages = new List<string>();

        public PhraseAnswerMachine()
        {
            // Rolls once per instance with the same threshold as SkipAnswer: a roll of 51 or more
            // silences the machine for its whole life, and otherwise each message still faces its
            // own roll.
            var randomCount = new System.Random((int)DateTime.Now.Ticks);
            int number = randomCount.Next(100);
            if (number > SKIP_ANSWER_PERCENT)
            {
                this.hasToSkipAllAnswers = true;
            }
        }

        /// <summary>
        /// Returns null when the roll skips, when the phrase was answered before, or when the table
        /// has no entry for it; otherwise it records the phrase and returns the reply.
        /// </summary>
        public IMatchChatMessage Answer(IMatchChatMessage message)
        {
            if (this.SkipAnswer())
            {
                return null;
            }
            string phrase = message.RawMessage;
            string answser = GetAnswer(phrase);
            // Only the first receiver is used, so the message must have at least one receiver or
            // the index throws.
            IPlayer receiver = message.Receivers[0];
            IPlayer sender = message.Sender;
            var senders = new List<IPlayer>() { sender };
            // The reply is built with the incoming first receiver as the single player argument
            // and the incoming sender inside a list.
            var newMessage = new MatchChatMessage(answser, receiver, senders);
            // This check comes after a candidate has been drawn, so a repeated phrase still uses
            // up a random pick but yields null.
            if (answeredMessages.Contains(phrase))
            {
                return null;
            }
            // GetAnswer returns string.Empty for any text outside its table, and that is the
            // no-answer signal here.
            if (answser == string.Empty)
            {
                return null;
            }
            // Recorded only on success, so a later identical phrase returns null even if its draw
            // would differ.
            answeredMessages.Add(phrase);
            return newMessage;
        }

        private string GetAnswer(string rawMessage)
        {
            // Keys follow the phrase naming of set name, underscore and position, such as set_3_5,
            // and each value lists candidate reply phrase names, some of which include the key
            // itself. The table is rebuilt on every call.
            Dictionary<string, List<string>> answerMap = new Dictionary<string, List<string>>()
            {
                { "set_0_1", new List<string>() {"set_0_1"} },
                { "set_0_2", new List<string>() {"set_1_4", "set_0_6", "set_0_2"} },
                { "set_0_3", new List<string>() {"set_1_4", "set_0_6", "set_0_3"} },
                { "set_0_4", new List<string>() {"set_1_4", "set_0_6", "set_0_4"} },
                { "set_0_7", new List<string>() {"set_1_4", "set_0_6", "set_0_7"} },

                { "set_1_3", new List<string>() {"set_2_6", "set_2_4"} },
                { "set_1_5", new List<string>() {"set_1_4", "set_0_6", "set_1_5"} },

                { "set_3_1", new List<string>() {"set_2_7", "set_2_1", "set_3_1"} },
                { "set_3_2", new List<string>() {"set_2_7", "set_2_1", "set_3_2"} },
                { "set_3_3", new List<string>() {"set_2_3", "set_2_6"} },
                { "set_3_4", new List<string>() {"set_2_3", "set_2_4"} },
                { "set_3_5", new List<string>() {"set_2_3"} },
                { "set_3_6", new List<string>() {"set_2_5"} },
                { "set_3_7", new List<string>() {"set_2_7","set_1_2", "set_2_4", "set_2_3", "set_2_1","set_3_7" } },

                { "set_4_1", new List<string>() {"set_2_7", "set_2_1"} },
                { "set_4_2", new List<string>() {"set_2_7", "set_2_1"} },
                { "set_4_3", new List<string>() {"set_2_7", "set_1_2"} },
                { "set_4_4", new List<string>() {"set_2_3", "set_2_2", "set_2_6"} },
                { "set_4_5", new List<string>() {"set_2_3", "set_2_6"} },
                { "set_4_6", new List<string>() {"set_4_6", "set_2_6"} },
                { "set_4_7", new List<string>() {"set_2_1", "set_2_7", "set_1_2"} },

                { "set_5_1", new List<string>() {"set_1_2","set_2_4", "set_2_7","set_2_1","set_5_1"} },
                { "set_5_2", new List<string>() {"set_2_7","set_1_2","set_1_4","set_1_1","set_5_2" } },
                { "set_5_6", new List<string>() {"set_1_4","set_0_6","set_5_6"} },
                { "set_5_7", new List<string>() {"set_1_4","set_0_6","set_5_7"} },

                { "set_6_1", new List<string>() {"set_0_6"} },
                { "set_6_2", new List<string>() {"set_0_6"} },
                { "set_6_3", new List<string>() {"set_0_6","set_1_4" } },
                { "set_6_4", new List<string>() {"set_0_6"} },
                { "set_6_5", new List<string>() {"set_0_6"} },
                { "set_6_6", new List<string>() {"set_0_6","set_1_4" } },
                { "set_6_7", new List<string>() {"set_0_6","set_1_4" } },

                { "set_7_1", new List<string>() {"set_2_3","set_2_6" } },
                { "set_7_2", new List<string>() {"set_2_3","set_2_6","set_7_2" } },
                { "set_7_3", new List<string>() {"set_2_3","set_2_6" } },
                { "set_7_4", new List<string>() {"set_2_3","set_2_6" } },
                { "set_7_6", new List<string>() {"set_2_3","set_2_6","set_7_6"} },
                { "set_7_7", new List<string>() {"set_2_3","set_2_6","set_7_7"} },

                { "set_8_2", new List<string>() {"set_6_1","set_6_2","set_6_5"} },
                { "set_8_3", new List<string>() {"set_6_1","set_6_2","set_6_5"} },
                { "set_8_4", new List<string>() {"set_6_1","set_6_2","set_6_5"} },
                { "set_8_5", new List<string>() {"set_6_1","set_6_2","set_6_5"} },
                { "set_8_6", new List<string>() {"set_6_1","set_6_2","set_6_5"} },
                { "set_8_7", new List<string>() {"set_6_1","set_6_2","set_6_5"} },

                { "set_9_2", new List<string>() {"set_2_6","set_1_4"} },
                { "set_9_3", new List<string>() {"set_2_6","set_1_4","set_2_3"} },
                { "set_9_4", new List<string>() {"set_2_6","set_1_4"} },
                { "set_9_5", new List<string>() {"set_2_6"} },
                { "set_9_6", new List<string>() {"set_2_6","set_1_4","set_2_3"} },
                { "set_9_7", new List<string>() {"set_2_6","set_1_4","set_2_3"} }
            };


            // The lookup is exact and case-sensitive, so any text not in the table gets no answer.
            if (!answerMap.ContainsKey(rawMessage))
            {
                return string.Empty;
            }
            else
            {
                var randomCount = new System.Random((int)DateTime.Now.Ticks);
                List<string> answerMessages = answerMap[rawMessage];
                // Next(Count) gives 0 to Count-1. set_3_5 has one entry, so its reply is always
                // set_2_3, while set_0_2 picks one of three.
                int randomIndex = randomCount.Next(answerMessages.Count);
                return answerMessages[randomIndex];
            }
        }

        private bool SkipAnswer()
        {
            // Each call makes a fresh generator seeded from the current clock ticks, truncated to
            // int.
            var randomCount = new System.Random((int)DateTime.Now.Ticks);
            int number = randomCount.Next(100);
            // Example: a roll of 50 passes and a roll of 51 skips; when the instance-wide flag is
            // set, the roll does not matter.
            return number > SKIP_ANSWER_PERCENT || this.hasToSkipAllAnswers;
        }
    }
}
