namespace CoreNS
{
	/// <summary>
	/// Callback carrying a single string result, such as an HTTP response body.
	/// </summary>
	public delegate void StringCallback (string result);
}
