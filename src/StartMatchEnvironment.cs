/*
 * A read-only holder for the session player's ranking, set at construction.
 */
using UnityEngine;

namespace CoreNS
{
	public class StartMatchEnvironment : IStartMatchEnvironment
	{
		private IUserRanking sessionPlayerRanking;

		public StartMatchEnvironment(IUserRanking sessionPlayerRanking)
		{
			this.sessionPlayerRanking = sessionPlayerRanking;
		}

		public IUserRanking SessionPlayerRanking
		{
			get
			{
				return sessionPlayerRanking;
			}
		}
	}
}
