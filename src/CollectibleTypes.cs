/*
 * Holds the book and topic names as string constants. Their values equal the literals
 * CollectibleConfiguration uses, but it does not read them, so a change in one place does not
 * reach the other.
 */
namespace CoreNS
{
	public class CollectibleTypes
	{
		// Books
		public const string BOOK_CORE = "core";

		// Topics
		public const string LANDMARKS = "landmarks";
		public const string FAST_FOOD = "fast-food";
		public const string SPACE = "space";
		public const string ANIMALS = "animals";
		public const string WILDWEST = "wild-west";
		public const string CAMPING = "camping";
		public const string CLASSIC_TALES = "classic-tales";
		public const string HORROR = "horror";
		public const string HOLLYWOOD = "hollywood";
		public const string PIRATES = "pirates";

		public CollectibleTypes ()
		{
		}
	}
}
