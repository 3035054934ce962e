/*
 * Supplies fixed connection and build settings through ISFSConfig: server host, ports, zone name,
 * asset bundle location, bundle versions, app identifier and product name. AppVersion is not
 * stored here.
 */
using UnityEngine;
using CoreNS;

namespace GameNS {
	public class SFSConfig : ISFSConfig {
		//configuracion
		
		private const string SERVER_NAME = "www.drarevan.example";
		private const string ASSETS_BUNDLE_URL = "https://www.drarevan.example";
		private const int SERVER_PORT = 9933;
		private const int HTTP_PORT = 8085;
		private const int HTTPS_PORT = 8447;
		
		/// <summary>
		/// Same zone key that ConfigGame passes to GetGameVersion when computing its cache version.
		/// </summary>
		private const string ZONE_NAME = "css";
		
		public int AndroidBundleVersion{
			get{return 22;}
		}
		
		public string IosBundleVersion{
			get{return "1";}
		}
		
		public string AppVersion {
			// Builds a new ConfigGame on every read, which reruns its whole registration
			// constructor just to return the version string.
			get{ return new ConfigGame().AppVersion;}
		}
		
		public string AppIdenfifier {
			get{ return "com.DrareVan.Chess";}
		}

		public string ProductName {
			get{ return "Chess";}
		}
		
		public string ServerName(){
			return SFSConfig.SERVER_NAME;
		}
		
		public int ServerPort(){
			return SFSConfig.SERVER_PORT;
		}
		
		public string ZoneName(){
			return SFSConfig.ZONE_NAME;
		}
		
		public string AssetsBundleUrl(){
			return SFSConfig.ASSETS_BUNDLE_URL;
		}
		
		public int HttpPort(){
			return SFSConfig.HTTP_PORT;
		}
		
		public int HttpsPort(){
			return SFSConfig.HTTPS_PORT;
		}
	}
}
