// Stands in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security) and the obfuscated store keys it is given.
using System;

namespace UnityEngine.Purchasing.Security
{
	/// <summary>
	/// Refuses every receipt except those the stand-in store issued for a purchase a test paid.
	/// </summary>
	public class CrossPlatformValidator
	{
		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
		{
		}

		public IPurchaseReceipt[] Validate(string unityIAPReceipt)
		{
			string token = StandInStore.TokenOf(unityIAPReceipt);
			if (token == null)
				throw new IAPSecurityException();
			return new IPurchaseReceipt[] { new GooglePlayReceipt(token) };
		}
	}

	public interface IPurchaseReceipt
	{
	}

	public class GooglePlayReceipt : IPurchaseReceipt
	{
		internal GooglePlayReceipt(string purchaseToken)
		{
			this.purchaseToken = purchaseToken;
		}

		public string purchaseToken { get; private set; }
	}

	public class IAPSecurityException : Exception
	{
	}

	public static class AppleTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}

	public static class GooglePlayTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}
}
