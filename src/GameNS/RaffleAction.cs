/*
 * Carries a random value in [0, 1) that decides the white player. When both offline players are
 * human it is forced to 0.999, which always gives white to player 0.
 */
using UnityEngine;
using CoreNS;

namespace GameNS
{
		public class RaffleAction : ActionBase
		{
				public new const string TYPE = "r";
			
				public RaffleAction()
				{
						this.Type = "r";
				}
			
				[SfsConvert("r")]
				public float r { get; set; }
			
				public static RaffleAction Create(bool bothOfflineHumans = false)
				{
						RaffleAction act = new RaffleAction();
						System.Random rnd = new System.Random();
						act.r = (float)rnd.NextDouble();

						if (bothOfflineHumans)
						{
								act.r = 0.999f;
						}
						return act;
				}
		}
}
