/*
 * Fixed description of an iPad: Type reports "ipad", and only IsIos and IsIpad answer true.
 */
using System;

namespace CoreNS
{
	public class IpadDevice : IDevice
	{
		/// <summary>
		/// DeviceFactory.createFromType maps this same string back to IpadDevice.
		/// </summary>
		public const string TYPE = "ipad";
		
		public IpadDevice()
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
			return true;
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
			return true;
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
		/// False here, since both web checks it combines return false.
		/// </summary>
		public bool IsWeb()
		{
			return IsWebPlayer () || IsWebgl ();
		}
	}
}
