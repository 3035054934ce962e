/*
 * Reports which runtime the app runs on, through boolean checks for web, web player, mobile, iOS,
 * Android, the editor and Facebook-iframe contexts. It also returns the runtime platform's name as
 * a string.
 */
namespace CoreNS
{
	public interface IPlatformInfo
	{
		bool IsSD ();
		bool IsWeb ();
		bool IsMobile ();
		bool IsIos ();	
		bool IsAndroid ();
		bool IsWebPlayer ();
		bool IsUnityEditor ();
		bool IsFacebookIframe ();
		bool IsWebNotFacebookIframe ();
		string GetRuntimePlatformName();
	}
}
