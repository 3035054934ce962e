// Stands in for the Facebook SDK's result interfaces, and the one answer the stand-in gives: Facebook is not available.
using System.Collections.Generic;

namespace Facebook.Unity
{
	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IGraphResult : IResult
	{
	}

	public interface IShareResult : IResult
	{
	}

	public interface IPayResult : IResult
	{
	}

	public interface IAppRequestResult : IResult
	{
		string RequestID { get; }
		IEnumerable<string> To { get; }
	}

	sealed class Unavailable : ILoginResult, IGraphResult, IShareResult, IPayResult, IAppRequestResult
	{
		internal static readonly Unavailable Result = new Unavailable();

		public string Error
		{
			get { return "Facebook is not available"; }
		}

		public bool Cancelled
		{
			get { return false; }
		}

		public string RawResult
		{
			get { return null; }
		}

		public IDictionary<string, object> ResultDictionary
		{
			get { return new Dictionary<string, object>(); }
		}

		public string RequestID
		{
			get { return null; }
		}

		public IEnumerable<string> To
		{
			get { return new string[0]; }
		}
	}
}
