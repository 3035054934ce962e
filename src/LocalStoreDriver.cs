namespace CoreNS
{
	/// <summary>
	/// Key and value storage on the device.
	/// </summary>
	public interface LocalStoreDriver {
		void Persist(string key, string value);
		string Get(string key);
		void Delete(string key);
		bool Exists(string key);
	}
}
