/*
 * Defines string constants naming four languages (English, Spanish, Portuguese, French) for other
 * code to reference.
 */
namespace CoreNS {
    public class LanguagesEnum : UnityEngine.MonoBehaviour {
        public const string English = "English";
        public const string Spanish = "Spanish";
        public const string Portuguese = "Portuguese";
        public const string French = "French";
    }
}
