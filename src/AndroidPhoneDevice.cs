/*
 * Fixed description of an Android phone: Type reports "androidPhone", the Android and
 * Android-phone checks answer true, and every other platform check answers false.
 */
using System;

namespace CoreNS
{
	public class AndroidPhoneDevice : IDevice
	{
		public const string TYPE = "androidPhone";

		public AndroidPhoneDevice()
		{
		}
		
		public string Type 
		{
			get{return TYPE;}		
		}
		
		public bool IsAndroid()
		{
			return true;
		}
		
		public bool IsIos()
		{
			return false;
		}
		
		public bool IsAndroidPhone()
		{
			return true;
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
			return false;		
		}

		/// <summary>
		/// Built from the two web checks, so it stays false here while both of them return false.
		/// </summary>
		public bool IsWeb()
		{
			return IsWebPlayer () || IsWebgl ();
		}
		
	}
}
