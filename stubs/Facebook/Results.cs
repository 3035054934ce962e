// Stands in for the Facebook SDK's result interfaces, and the one result class the stand-in answers with.
using System.Collections.Generic;
using Newtonsoft.Json;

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

	/// <summary>
	/// A success carries its data (RawResult is its JSON); a failure an error; a cancel neither.
	/// </summary>
	sealed class Result : ILoginResult, IGraphResult, IShareResult, IPayResult, IAppRequestResult
	{
		internal Result(IDictionary<string, object> data)
		{
			ResultDictionary = data;
			RawResult = JsonConvert.SerializeObject(data);
			To = new string[0];
		}

		internal static Result Failure(string error)
		{
			return new Result(new Dictionary<string, object>()) { Error = error, RawResult = null };
		}

		internal static Result Cancel()
		{
			return new Result(new Dictionary<string, object>()) { Cancelled = true, RawResult = null };
		}

		public string Error { get; private set; }
		public bool Cancelled { get; private set; }
		public string RawResult { get; private set; }
		public IDictionary<string, object> ResultDictionary { get; private set; }
		public string RequestID { get; internal set; }
		public IEnumerable<string> To { get; internal set; }
	}
}
