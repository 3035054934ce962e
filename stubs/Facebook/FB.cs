// Stands in for the Facebook SDK's FB: signs in the user that the host's setting FB_USER ("id:name") names, with the invitable friends of FB_FRIENDS ("id:name,id:name"); no payment goes through it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity
{
	public static class FB
	{
		static Dictionary<string, object> user;
		static int lastRequestId;

		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn
		{
			get { return user != null; }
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

		/// <summary>
		/// The SDK's sign-in lasts as long as the program that made it.
		/// </summary>
		internal static void Reset()
		{
			user = null;
			lastRequestId = 0;
			IsInitialized = false;
			AccessToken.CurrentAccessToken = null;
		}

		/// <summary>
		/// Signs in the user of FB_USER with a new access token; with no such setting the user
		/// cancels the login.
		/// </summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<ILoginResult> callback)
		{
			List<Dictionary<string, object>> named = People("FB_USER");
			user = named.FirstOrDefault();
			AccessToken.CurrentAccessToken = user == null ? null : new AccessToken(Guid.NewGuid().ToString("N"));
			Answer(callback, user == null ? Result.Cancel() : new Result(user));
		}

		/// <summary>
		/// The Graph paths the game asks: "/me" (id and name of the signed-in user) and
		/// "/me/invitable_friends" ("data": the friends of FB_FRIENDS, each with a blank picture).
		/// </summary>
		public static void API(string query, HttpMethod method, Action<IGraphResult> callback)
		{
			string path = query.Split('?')[0];
			Result result;
			if (user == null)
				result = Result.Failure("Not logged in");
			else if (path == "/me")
				result = new Result(user);
			else if (path == "/me/invitable_friends")
				result = new Result(new Dictionary<string, object> { { "data", People("FB_FRIENDS").Select(Friend).ToList() } });
			else
				result = Result.Failure("Unknown Graph path " + path);
			Answer(callback, result);
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, Action<IShareResult> callback)
		{
			if (user != null)
				UnityEngine.Debug.Log("ShareLink: " + contentURL);
			Answer(callback, user == null ? Result.Failure("Not logged in") : new Result(new Dictionary<string, object> { { "id", (++lastRequestId).ToString() } }));
		}

		/// <summary>
		/// Sends the request to the recipients it is given and answers with its id and them.
		/// </summary>
		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, Action<IAppRequestResult> callback)
		{
			if (user == null)
			{
				Answer(callback, Result.Failure("Not logged in"));
				return;
			}
			List<string> recipients = to == null ? new List<string>() : to.ToList();
			string id = (++lastRequestId).ToString();
			Answer(callback, new Result(new Dictionary<string, object> { { "request", id }, { "to", recipients } }) { RequestID = id, To = recipients });
		}

		public static class Canvas
		{
			public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, Action<IPayResult> callback)
			{
				Answer(callback, Result.Failure("Payments are not available"));
			}
		}

		static void Answer<T>(Action<T> callback, Result result) where T : class, IResult
		{
			if (callback != null)
				callback(result as T);
		}

		/// <summary>
		/// "id:name,id:name" from the environment variable, as Graph users {id, name}.
		/// </summary>
		static List<Dictionary<string, object>> People(string variable)
		{
			string value = Environment.GetEnvironmentVariable(variable) ?? "";
			return value.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).Select(p =>
			{
				int colon = p.IndexOf(':');
				return new Dictionary<string, object> { { "id", colon < 0 ? p : p.Substring(0, colon) }, { "name", colon < 0 ? p : p.Substring(colon + 1) } };
			}).ToList();
		}

		static object Friend(Dictionary<string, object> person)
		{
			Dictionary<string, object> picture = new Dictionary<string, object> { { "url", "" }, { "is_silhouette", true } };
			return new Dictionary<string, object>(person) { { "picture", new Dictionary<string, object> { { "data", picture } } } };
		}
	}

	public enum HttpMethod
	{
		GET
	}

	public class AccessToken
	{
		internal AccessToken(string tokenString)
		{
			TokenString = tokenString;
		}

		/// <summary>
		/// The token of the signed-in user; null when nobody is signed in.
		/// </summary>
		public static AccessToken CurrentAccessToken { get; internal set; }

		public string TokenString { get; private set; }
	}
}
