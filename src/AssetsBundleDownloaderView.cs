using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using strange.extensions.mediation.impl; 

namespace CoreNS
{
	public class AssetsBundleDownloaderView : EventView
	{
		public const string WEB_PLAYER_FOLDER = "WebPlayer";
		public const string WEB_GL_FOLDER = "WebGL";
		public const string ANDROID_FOLDER = "Android";
		public const string IOS_FOLDER = "Ios";
		public const string OSX_FOLDER = "Osx";
		public const string WINDOWS_FOLDER = "Windows";

		[Inject]
		public ISFSConfig sfsConfig{get; set;}

		[Inject]
		public IAssetsBundleManager assetBundleManager{get; set;}

		public void Init(){}

		public void DownloadAssetBundle(string assetBundleName, int version)
		{
			StartCoroutine(DownloadAndCache (assetBundleName, version));
		}

		private IEnumerator DownloadAndCache (string assetBundleName, int version)
		{
			string BundleURL = CreateBundleUrl (assetBundleName);

			Log.Trace ("Loading asset bundle: (" + version + ") " + BundleURL);

			// Wait for the Caching system to be ready
			while (!Caching.ready)
				yield return null;

			// Load the AssetBundle file from Cache if it exists with the same version or download and store it in the cache
			using (WWW www = WWW.LoadFromCacheOrDownload (BundleURL,  version)) {
				while (!www.isDone) {
					GetAssetBundleManager ().UpdateDownloadProgress (assetBundleName, www.progress);
					yield return 0;
				}
				if (www.error != null)
					throw new Exception ("WWW download had an error [" + www.url + "]: " + www.error);
				AssetBundle bundle = www.assetBundle;
				GetAssetBundleManager ().UpdateDownloadProgress (assetBundleName, www.progress);
				GetAssetBundleManager ().AddAssetBundle (bundle, assetBundleName, version);

				www.Dispose();
			}
		}

		private string CreateBundleUrl(string assetBundleName)
		{
			string unityVersion = UnityVersion ();

			var url = sfsConfig.AssetsBundleUrl () + "/assetsBundles" 
				+ "/" + unityVersion + "/" + sfsConfig.ZoneName () + "/" +  
				PlatformFolder () +"/" + assetBundleName;
			
			return url;
		}

		private string UnityVersion()
		{
			string fullVersion = Application.unityVersion;
			return fullVersion.Substring (0, 5);
		}

		private string PlatformFolder()
		{
			string folder = "others";
			#if UNITY_WEBPLAYER
				folder = WEB_PLAYER_FOLDER;
				#elif UNITY_WEBGL
				folder = WEB_GL_FOLDER;
				#elif UNITY_ANDROID
				folder = ANDROID_FOLDER;
				#elif UNITY_IPHONE
				folder = IOS_FOLDER;
				#elif UNITY_STANDALONE_OSX || UNITY_OSX 
				folder = OSX_FOLDER;
				#elif UNITY_STANDALONE_WIN
				folder = WINDOWS_FOLDER;
				#endif
			return folder;
		}

		private AssetsBundleManager GetAssetBundleManager()
		{
			return (AssetsBundleManager)assetBundleManager;
		}
	}
}
