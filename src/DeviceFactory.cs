/*
 * Picks an IDevice either from the running Unity platform plus the screen size, or from a stored
 * type string.
 */
using System;
using UnityEngine;

namespace CoreNS
{
	public class DeviceFactory : IDeviceFactory
	{
		public DeviceFactory ()
		{
		}

		[Inject]	
		public INotificationPanelLauncher notificationPanelLauncher{get;set;}

		public IDevice create()
		{
			// Android and iOS are split into tablet or phone by screen diagonal; WebGL and any
			// other platform, the editor included, yield WebGLDevice.
			RuntimePlatform plataform = Application.platform;
			
			if (RuntimePlatform.Android == plataform) 
			{
				if (IsTablet())
				{
					return new AndroidTabletDevice();
				}

				return new AndroidPhoneDevice();
			}	
			else if(RuntimePlatform.IPhonePlayer == plataform)
			{
				if (IsTablet())
				{
					return new IpadDevice();
				}
				
				return new IphoneDevice();
			}
			else if(RuntimePlatform.WebGLPlayer == plataform)
			{
				return new WebGLDevice();
			}
		
			return new WebGLDevice();
			
		}

		public IDevice createFromType(string  deviceType)
		{		

			// String == compares values; unknown or null types fall back to AndroidPhoneDevice.
			if ( "androidPhone" == deviceType) 
			{
				return new AndroidPhoneDevice();
			}				
			else if ("androidTablet" == deviceType) 
			{								
				return new AndroidTabletDevice();
			}	
			else if ( "iphone" == deviceType) 
			{
				return new IphoneDevice();
			}	
			else if ( "ipad" == deviceType) 
			{
				return new IpadDevice();
			}	
			else if (  "web_gl" == deviceType ) 
			{
				return new WebGLDevice();
			}
			
			return new AndroidPhoneDevice();
			
		}


		private bool IsTablet()
		{
			// Example: 1080x1920 at 440 dpi gives about 2203 px / 440 ≈ 5.0 inches, a phone, while
			// 1536x2048 at 264 dpi gives 2560 / 264 ≈ 9.7, a tablet. A dpi of 0 divides to
			// infinity, which counts as a tablet.
			return Inches () >= 6.5;
		}
		
		private double Inches()
		{
			double pixels = Math.Sqrt (Math.Pow (Screen.width, 2) + Math.Pow (Screen.height, 2));

			return pixels / Screen.dpi;			
		}

	}

}
