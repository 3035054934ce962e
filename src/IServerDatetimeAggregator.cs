/*
 * Takes in a server date-time value.
 */
using System;

namespace CoreNS
{
	public interface IServerDatetimeAggregator
	{
		void Add (DateTime datetime);
	}
}
