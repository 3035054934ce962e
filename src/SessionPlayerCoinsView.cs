/*
 * Writes the session player's coin amount into a label, doing nothing when there is no session or
 * no player.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class SessionPlayerCoinsView : View {
        public UILabel coinsLabel;
		[Inject]
		public ISession session { get; set; }

        private ISessionPlayer Player
        {
            get
            {
				// A missing session reads as no player, so Render returns quietly instead of
				// throwing.
				if(null==session) {return null;}

                return session.Player;
            }
        }

        public void Init()
        {
            this.Render();
        }

        public void Render()
        {
            if (null == this.Player)
            {
                return;
            }

            // The amount is formatted with MyUtils.NumberToPoints before display.
            this.coinsLabel.text = MyUtils.NumberToPoints(this.Player.Coin.Amount);
        }
		
    }
}
