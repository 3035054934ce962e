/*
 * Constants for the ten phrase set names, matching the names given in PhraseConfiguration, so code
 * can refer to a set without a string literal.
 */
namespace CoreNS
{
    public class PhraseType
    {
        public const string PHRASE_0 = "set_0";
        public const string PHRASE_1 = "set_1";
        public const string PHRASE_2 = "set_2";
        public const string PHRASE_3 = "set_3";
        public const string PHRASE_4 = "set_4";
        public const string PHRASE_5 = "set_5";
        public const string PHRASE_6 = "set_6";
        public const string PHRASE_7 = "set_7";
        public const string PHRASE_8 = "set_8";
        public const string PHRASE_9 = "set_9";
    }
}
