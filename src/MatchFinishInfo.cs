/*
 * A read-only pairing of a match with its result. MatchFinisher builds it, and
 * FinishMatchCalculator.Calculate reads it.
 */
using UnityEngine;

namespace CoreNS
{
	public class MatchFinishInfo : IMatchFinishInfo
	{
		private IMatchResult matchResult;
		private IMatch match;

		public MatchFinishInfo (IMatchResult matchResult, IMatch match)
		{
			this.matchResult = matchResult;
			this.match = match;
		}

		public IMatchResult MatchResult
		{
			get
			{
				return matchResult;
			}
		}

		public IMatch Match
		{
			get
			{
				return match;
			}
		}

	}
}
