/*
 * Fixed description of an Android tablet: Type reports "androidTablet", and only IsAndroid and
 * IsAndroidTablet answer true.
 */
using System;

namespace CoreNS
{
	public class AndroidTabletDevice : IDevice
	{
		/// <summary>
		/// DeviceFactory.createFromType compares against this same string to rebuild this class.
		/// </summary>
		public const string TYPE = "androidTablet";

		public AndroidTabletDevice()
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
			return false;
		}
		
		public bool IsAndroidTablet()
		{
			return true;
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
		/// False here, because both web checks it combines return false.
		/// </summary>
		public bool IsWeb()
		{
			return IsWebPlayer () || IsWebgl ();
		}
		
	}
}
