/*
 * Fixed description of a WebGL build: Type reports "web_gl", and IsWebgl and IsWeb are the only
 * checks that answer true.
 */
using System;

namespace CoreNS
{
	public class WebGLDevice : IDevice
	{
		/// <summary>
		/// DeviceFactory returns this class for WebGL, for any unrecognised platform, and for the
		/// "web_gl" type string.
		/// </summary>
		public const string TYPE = "web_gl";
		
		public WebGLDevice()
		{
		}
		
		public string Type 
		{
			get{return TYPE;}		
		}
		
		public bool IsAndroid()
		{
			return false;
		}
		
		public bool IsIos()
		{
			return false;
		}
		
		public bool IsAndroidPhone()
		{
			return false;
		}
		
		public bool IsAndroidTablet()
		{
			return false;
		}
		
		public bool IsIphone()
		{
			return false;
		}
		
		public bool IsIpad()
		{
			return false;
		}
		
		public bool IsWebPlayer()
		{
			return false;	
		}

		public bool IsWebgl()
		{
			return true;
		}

		public bool IsWeb()
		{
			return IsWebPlayer () || IsWebgl ();
		}
	}
}
