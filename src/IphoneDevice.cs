/*
 * Fixed description of an iPhone: Type reports "iphone", and only IsIos and IsIphone answer true.
 */
using System;

namespace CoreNS
{
	public class IphoneDevice : IDevice
	{
		/// <summary>
		/// DeviceFactory.createFromType maps this same string back to IphoneDevice.
		/// </summary>
		public const string TYPE = "iphone";
		
		public IphoneDevice()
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
			return true;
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
		/// False here, because both combined web checks return false.
		/// </summary>
		public bool IsWeb()
		{
			return IsWebPlayer () || IsWebgl ();
		}
	}
}
