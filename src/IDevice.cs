/*
 * A device with a Type string and platform checks across Android, iOS and web.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IDevice {
		string Type {get;}
		bool IsAndroid();
		bool IsIos ();
		bool IsAndroidPhone();
		bool IsAndroidTablet();
		bool IsIphone();
		bool IsIpad();
		bool IsWebPlayer();
		bool IsWebgl();
		bool IsWeb();
		
	}
}
