/*
 * Shows the session player's coin count and a VIP badge sprite picked from the player's status and
 * the platform. Render runs on Init, when the mediator asks, and every 60th FixedUpdate as a
 * fallback.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class PlayerCoinsView : View {
        public UILabel coins;
        public UISprite vip;

        private long iterations;

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IPlatformInfo platfomInfo { get; set; }

        private ISessionPlayer Player
        {
            get
            {
                return session.Player;
            }
        }

        public void Init()
        {
            this.Render();
        }

        void FixedUpdate()
        {
            if (null == this.coins)
            {
                return;
            }

            // Post-increment means the check sees 0 on the first tick, so it renders then and on
            // ticks 60, 120 and so on.
            if (this.iterations++ % 60 == 0)
            {
                this.Render();
            }
        }
        public void Render()
        {
            if (null == this.coins)
            {
                return;
            }

            // Reads the session player on each call, so a null session or player is not guarded
            // here.
            this.coins.text = MyUtils.NumberToPoints(this.Player.Coin.Amount);

            // Premium shows the premium badge except on iOS, where it shows VIP on; plain VIP
            // shows VIP on; anyone else shows VIP off.
            if (this.Player.IsPremium()) {
                this.vip.spriteName = "topbar-premium";
                if (platfomInfo.IsIos()) {
                    vip.spriteName = "topbar-vip-on";
                }
            } else if (this.Player.IsVip()) {
				this.vip.spriteName = "topbar-vip-on";
			} else {
				this.vip.spriteName = "topbar-vip-off";
			}

            // An iOS VIP flag overrides whatever badge was chosen above.
            if (platfomInfo.IsIos() && this.Player.IsIosVip()) {
                this.vip.spriteName = "topbar-vip-on";
            }
        }
    }
}
