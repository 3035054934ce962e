namespace CoreNS
{
	/// <summary>
	/// Role of the application configuration that carries its versions.
	/// </summary>
	public interface IAppVersion {
	}
}
