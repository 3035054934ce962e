namespace CoreNS
{
	/// <summary>
	/// Events of the collectibles book: asking it to open, and telling that it opened or closed.
	/// </summary>
	public class CollectibleViewEvents
	{
		public const string OPEN_COLLECTIBLES_BOOK = "OPEN_COLLECTIBLES_BOOK";
		public const string OPEN_COLLECTIBLES_BOOK_HIGHLIGHT_COLLECTIBLE = "OPEN_COLLECTIBLES_BOOK_HIGHLIGHT_COLLECTIBLE";
		public const string COLLECTIBLES_BOOK_OPEN = "COLLECTIBLES_BOOK_OPEN";
		public const string COLLECTIBLES_BOOK_CLOSED = "COLLECTIBLES_BOOK_CLOSED";
	}
}
