/*
 * One row in the online-users grid. It shows a player's name, level, points, flag, device, match
 * status and avatar, and it highlights the session player. BindUsersOnline stores its arguments,
 * clears most fields, and then renders on the next deferred tick. Transparent and Opaque are used
 * by the grid to fade a row in from alpha 0.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class UsersOnlineRowView : View
	{
		public UILabel Username;
		public UILabel Level;
		public UILabel Points;
		public AvatarDisplayView avatarDisplayView;
		public UISprite Flag;
		public UISprite statusSprite;
		public UISprite deviceSprite;
		public UISprite selectedBg;
		public UsersOnlineView userOnlineView;
		public GameObject scrollGO ;

		private IPlayer player;
		private ISessionPlayer sessionPlayer;
		private IOnlineChecker onlineChecker;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher{ get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationLauncher{ get; set; }

		[Inject]  
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }

		public void BindUsersOnline(IPlayer player, ISessionPlayer sessionPlayer, IOnlineChecker onlineChecker)
		{
			this.player = player;
			this.sessionPlayer = sessionPlayer;
			this.onlineChecker = onlineChecker;

			// Username is not cleared here, so a reused row shows its previous name until the
			// deferred Render runs.
			Level.text = string.Empty;
			Points.text = string.Empty;
			Flag.spriteName = string.Empty;
			statusSprite.spriteName = string.Empty;
			deviceSprite.spriteName = string.Empty;
			// The status icon stays hidden until Render has set its sprite.
			MySprite.Deactivate(statusSprite);

			MyTimer.Defer(delegate() {
				Render();
			});
		}

		/// <summary>
		/// With a time of 0 the alpha jumps straight to 0.
		/// </summary>
		public void Transparent(float animationTime)
		{
			TweenAlpha.Begin(this.gameObject, animationTime, 0f);
		}

		public void Opaque(float animationTime)
		{
			TweenAlpha.Begin(this.gameObject, animationTime, 1f);
		}

		public IPlayer GetPlayer()
		{
			return player;
		}

		private void Render() {
			Username.text = player.Username;
			Level.text = player.Score.Level.ToString();
			Points.text = player.Score.Amount.NumberToPoints();
			Flag.spriteName = player.Location.CountryCode;

			RenderDevice(player.Device);
			RenderPlayerStatus(player.PlayerStatus());
			MySprite.Activate(statusSprite);

			// The session player's row gets a background in the same colour that other rows use
			// for their text, and its own text turns white.
			if (sessionPlayer.IsMe(player)) {
				MySprite.Activate(selectedBg);
				selectedBg.color = MySprite.Color(30, 49, 70);
				Username.color = Color.white;
				Points.color = Color.white;
				deviceSprite.color = Color.white;
			}
			else {
				MySprite.Deactivate(selectedBg);
				Username.color = MySprite.Color(30, 49, 70);
				Points.color = MySprite.Color(30, 49, 70);
				deviceSprite.color = MySprite.Color(30, 49, 70);
			}
			// The configuration is assigned before BindAvatar, so the avatar is built with it.
			avatarDisplayView.avatarConfiguration = avatarConfiguration;
			avatarDisplayView.BindAvatar(player.Avatar);
		}

		private void RenderDevice(IDevice device)
		{
			// The checks run in order, and any device that matches none of them gets the flash
			// icon.
			if (device.IsAndroidPhone()) {
				deviceSprite.spriteName = "ico-platform-android";
			} else if (device.IsAndroidTablet()) {
				deviceSprite.spriteName = "ico-platform-android-tablet";
			} else if (device.IsIphone()) {
				deviceSprite.spriteName = "ico-platform-iphone";
			} else if (device.IsIpad()) {
				deviceSprite.spriteName = "ico-platform-ipad";
			} else {
				deviceSprite.spriteName = "ico-platform-flash";
			}
		}

		private void RenderPlayerStatus(IPlayerStatus playerStatus)
		{
			// Clearing first means the icon stays empty if a status check throws, since the catch
			// is empty.
			statusSprite.spriteName = string.Empty;
			try {
				// An online match takes precedence over an offline match, and an offline match
				// over spectating; any other status shows no icon.
				if (playerStatus.IsOnOnlineMatch()) {
					statusSprite.spriteName = "ico-status-online";
				} else if (playerStatus.IsOnOfflineMatch()) {
					statusSprite.spriteName = "ico-status-offline";
				} else if (playerStatus.IsOnSpectator()) {
					statusSprite.spriteName = "ico-status-watching";
				} else {
					statusSprite.spriteName = string.Empty;
				}
			}catch { }
		}
	}
}
