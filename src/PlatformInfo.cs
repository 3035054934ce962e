/*
 * Answers platform questions for the rest of the code. Several instance checks return fixed
 * values: IsIos false, IsAndroid true, IsWebPlayer and the iframe checks false. Mobile, SD and web
 * are derived from IsWebPlayer. The editor check, the platform name and the static helpers read
 * Unity's Application or a CoreStrange component found in the scene.
 */
using System;
using UnityEngine;

namespace CoreNS {

	public class PlatformInfo : IPlatformInfo
	{
		public const string TARGET_ANDROID = "Android";
		public const string TARGET_IOS = "iOS";
		public const string TARGET_WEBPLAYER = "WebPlayer";
		public const string TARGET_WEBGL = "WebGL";
		private static CoreStrange coreStrange;

		[Inject] public IViewFinder viewFinder { get; set;}
		[Inject(strange.extensions.context.api.ContextKeys.CONTEXT_VIEW)]
		public GameObject contextView{ get; set; }

		public PlatformInfo ()
		{
		}

		/// <summary>
		/// IsMobile goes to IsSD, which goes to !IsWebPlayer; since IsWebPlayer returns false,
		/// IsMobile is true and IsWeb is false.
		/// </summary>
		public bool IsMobile ()
		{
			return this.IsSD ();
		}

		public bool IsIos ()
		{
			return (false);
		}

		public bool IsAndroid ()
		{
			return (true);
		}

		public bool IsSD ()
		{
			return (!this.IsWebPlayer ());
		}

		public bool IsWeb ()
		{
			return (!this.IsMobile ());
		}

		public bool IsWebPlayer ()
		{
			return false;
		}

		public bool IsUnityEditor ()
		{
			return (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor);
		}

		public bool IsFacebookIframe ()
		{
			return false;
		}

		public bool IsWebNotFacebookIframe ()
		{
			return false;
		}

		/// <summary>
		/// Each matching check overwrites the name; a platform matched by none of them returns an
		/// empty string.
		/// </summary>
		public string GetRuntimePlatformName ()
		{
			String runtimePlatformName = String.Empty;
			if (Application.platform == RuntimePlatform.Android) {
				runtimePlatformName = TARGET_ANDROID;
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer) {
				runtimePlatformName = TARGET_IOS;
			}
			if (Application.platform == RuntimePlatform.WindowsPlayer) {
				runtimePlatformName = TARGET_WEBPLAYER;
			}
			if (Application.platform == RuntimePlatform.WindowsPlayer) {
				runtimePlatformName = TARGET_WEBPLAYER;
			}
			if (Application.platform == RuntimePlatform.WebGLPlayer) {
				runtimePlatformName = TARGET_WEBGL;
			}
			if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
				runtimePlatformName = TARGET_WEBPLAYER;
			}
			if (Application.platform == RuntimePlatform.OSXWebPlayer) {
				runtimePlatformName = TARGET_WEBPLAYER;
			}
			return runtimePlatformName;
		}

		/// <summary>
		/// On the first call, finds the first CoreStrange in the scene and caches it in the static
		/// field, shared by all instances. With none in the scene, the index access throws.
		/// </summary>
		private static CoreStrange GetCoreStrange ()
		{
			if (PlatformInfo.coreStrange == null) {
				CoreStrange[] coreStrange = GameObject.FindObjectsOfType (typeof(CoreStrange)) as CoreStrange[];
				PlatformInfo.coreStrange = coreStrange [0];
			}

			return PlatformInfo.coreStrange;
		}

		public static bool IsWebPlayerPlatform ()
		{
			return PlatformInfo.GetCoreStrange ().webPlayer;
		}

		public static bool IsEditor ()
		{
			return Application.isEditor;
		}
	}
}
