/*
 * Builds integer version numbers: fixed offsets for each game alias, and a number packed from
 * engine and app version strings.
 */
using System;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;

namespace CoreNS
{
	public class AssetsVersionCalculator : IAssetsVersionCalculator
	{

		public AssetsVersionCalculator()
		{
		}

		public int GetGameVersion(string gameAlias)
		{
			// The table is rebuilt on every call, and an alias that is not in it throws
			// KeyNotFoundException.
			IDictionary<string, int> gameVersionOffset = new Dictionary<string, int>();
			gameVersionOffset.Add("che", 10000);

			gameVersionOffset.Add("co4", 20000);
			gameVersionOffset.Add("par", 30000);
			gameVersionOffset.Add("dom", 40000);

			gameVersionOffset.Add("css", 50000);

			gameVersionOffset.Add("ba8", 100000);
			gameVersionOffset.Add("ba9", 110000);

			gameVersionOffset.Add("car", 120000);

			gameVersionOffset.Add("bri", 200000);

			gameVersionOffset.Add("tut", 210000);

			return gameVersionOffset[gameAlias];
		}

		/// <summary>
		/// Example: engine "2.3.0" and app "1.4.7" give 2*1000000 + 3*10000 + 1*100 + 4 = 2030104;
		/// the third part of each string is ignored.
		/// </summary>
		public int Calculate( string engineVersion, string appVersion)
		{
			int version =0;
			var engineSemantic = engineVersion.Split('.');
			// A string without exactly three dot-separated parts adds nothing, and a non-numeric
			// part makes int.Parse throw.
			if (engineSemantic.Length==3 ){
				version += int.Parse(engineSemantic[0])*1000000 + int.Parse(engineSemantic[1])*10000;
			}
			var appSemantic = appVersion.Split('.');
			if (appSemantic.Length==3 ){
				version += int.Parse(appSemantic[0])*100 + int.Parse(appSemantic[1]);
			}
			return version;
		}

	}

}
