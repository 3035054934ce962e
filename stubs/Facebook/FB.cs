// Stands in for the Facebook SDK's FB: a sign-in service that is never available, so nobody is logged in and every request answers with an error.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn
		{
			get { return false; }
		}

		public static void Init(Action onInitComplete, Action<bool> onHideUnity)
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		public static void ActivateApp()
		{
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<ILoginResult> callback)
		{
			Answer(callback);
		}

		public static void API(string query, HttpMethod method, Action<IGraphResult> callback)
		{
			Answer(callback);
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, Action<IShareResult> callback)
		{
			Answer(callback);
		}

		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, Action<IAppRequestResult> callback)
		{
			Answer(callback);
		}

		public static class Canvas
		{
			public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, Action<IPayResult> callback)
			{
				Answer(callback);
			}
		}

		static void Answer<T>(Action<T> callback) where T : class, IResult
		{
			if (callback != null)
				callback(Unavailable.Result as T);
		}
	}

	public enum HttpMethod
	{
		GET
	}

	public class AccessToken
	{
		/// <summary>
		/// Null: nobody is logged in.
		/// </summary>
		public static AccessToken CurrentAccessToken
		{
			get { return null; }
		}

		public string TokenString { get; private set; }
	}
}
