/*
 * Renders one player's card: username, level, VIP or premium badge, avatar and an optional
 * extra-info line. BindPlayer hides the avatar view and defers RenderPlayer, which fills the
 * labels, then binds the avatar and shows it across further deferrals so it is bound before it
 * becomes visible. The last rendered player is kept for GetPlayer, and RefreshExtraInfo rewrites
 * only the extra line.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class PlayerInfoView : View {
		
        [Inject]
        public AvatarConfigurationBase avatarConfiguration { get; set; }    
        
        [Inject]
        public IPlatformInfo platfomInfo { get; set; }      		
	
		private const string VIP_ICON="user-vip";
		private const string PREMIUM_ICON="user-premium";
    	
		public UILabel levelLabel;
        public UILabel usernameLabel;
        public UISprite vipSprite;	
        /// <summary>
        /// avatarDisplay, avatarDisplayView and extraInfoLabel are null-checked before use, so a
        /// prefab may leave them unassigned; the other UI fields are used without a check.
        /// </summary>
        public RenderTextureFromAvatarView avatarDisplay;
        public AvatarDisplayView avatarDisplayView;
        public UILabel extraInfoLabel;	

        protected IPlayer player;
	
		public void BindPlayer(IPlayer player, string extraInfo = "") {
            if(null!=avatarDisplayView)
            {
                avatarDisplayView.Hide();
            }
			MyTimer.Defer(delegate{
                RenderPlayer(player, extraInfo);
            });	
		}
		
		public void RenderPlayer(IPlayer player, string extraInfo = "") {
            this.player = player;
			usernameLabel.text  = player.Username;      
            // A negative score amount shows a dash instead of a level. For example, Amount -1
            // gives "-", while Amount 0 shows Score.Level.
            if (player.Score.Amount < 0)
            {
                levelLabel.text = "-";                
            }
            else
            {
			    levelLabel.text = player.Score.Level.ToString();  
            }    
			
			// Icon choice for VIP players: premium replaces the VIP icon, but on iOS the VIP icon
			// is put back for premium players and for players with IsIosVip. For example, a
			// premium VIP shows user-premium on Android and user-vip on iOS.
			if(player.IsVip())
			{
				MySprite.SetActive(vipSprite.gameObject, true);
                MySprite.SetSpriteName(vipSprite, VIP_ICON);
                if(player.IsPremium()) {
                    MySprite.SetSpriteName(vipSprite, PREMIUM_ICON); 
                    if (platfomInfo.IsIos())
                    {
                        // IOS Prevails Ads, To avoid refund.
                        MySprite.SetSpriteName(vipSprite, VIP_ICON);
                    }
                }     
                if (platfomInfo.IsIos() && player.IsIosVip() )
                {
                    // IOS Prevails Ads, To avoid refund.
                    MySprite.SetSpriteName(vipSprite, VIP_ICON);
                }  

			} else {
				MySprite.SetActive(vipSprite.gameObject, false);
			}
            
            if(null!=avatarDisplay)
            {                
                avatarDisplay.BindAvatar(player.Avatar);
            }              
            
            if(null!=avatarDisplayView)
            {
                avatarDisplayView.Hide();
                avatarDisplayView.avatarConfiguration = avatarConfiguration;
                MyTimer.Defer(delegate {
                    avatarDisplayView.BindAvatar(player.Avatar);    
                    MyTimer.Defer(delegate{
                        avatarDisplayView.Show();
                    });                         
                });          				
			}              
			
            if(null!=extraInfoLabel)
            {
                extraInfoLabel.text = extraInfo;
            }       
			
        }
		
		public void Trasparent(float seconds) {
			TweenAlpha.Begin(gameObject, 0f, 0, 0);
		}

		public void Opaque(float seconds) {
			TweenAlpha.Begin(gameObject, 0f, 1, 0);
		}	

        public IPlayer GetPlayer() {
            return player;
        }
        
        public void RefreshExtraInfo(string extraInfo)
        {
            if(null!=extraInfoLabel)
            {
                extraInfoLabel.text = extraInfo;
            }             
        }        
	}
}
