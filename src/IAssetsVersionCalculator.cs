/*
 * Returns integer versions, one per game alias and one from engine and app version strings.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAssetsVersionCalculator{
		int GetGameVersion (string gameAlias);
		int Calculate(string engineVersion,string appVersion);
	}
}
