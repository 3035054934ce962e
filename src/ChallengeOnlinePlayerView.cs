/*
 * One row of the online-player list. BindPlayer fills the name, level and avatar from an IPlayer
 * and shows the row, and OnSelectUser hands the stored player to the custom-challenge widget.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace CoreNS
{
    public class ChallengeOnlinePlayerView : strange.extensions.mediation.impl.View
    {
        public UILabel username;
        public UILabel label;
		public AvatarDisplayView avatarView;
		public CustomChallengeWidgetView customChallengeView;

		private IPlayer player;
		
        public void BindPlayer(IPlayer player)
        {

            this.player = player;
            this.customChallengeView = this.customChallengeView; 

            this.username.text = player.Username;
            this.label.text = player.Score.Level.ToString();

            // The avatar is hidden here and shown again by Show one deferred step after the row
            // activates.
            this.avatarView.Hide();
            this.avatarView.BindAvatar(player.Avatar);
            this.Show();
        }
		
		public void OnSelectUser()
		{
			// Until BindPlayer has run, the stored player is null.
			this.customChallengeView.SelectPlayerToInvite(this.player);
		}

        public void Show()
        {

            MySprite.Activate(this.gameObject);

            MyTimer.Defer(() =>
            {
                this.avatarView.Show();
            });

        }

        public void Hide()
        {

            MySprite.Deactivate(this.gameObject);
        }

    }

}
