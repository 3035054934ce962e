namespace CoreNS
{
	/// <summary>
	/// What a Facebook share tells, such as a won match.
	/// </summary>
	public interface FacebookShareAction {
		string Action { get; }
	}
}
