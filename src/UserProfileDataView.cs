/*
 * Fills the header of a profile panel from a bound player. It shows the name, formatted points,
 * level with its progress bar, device, country flag, membership badge, online state and medal
 * count. RenderLoading blanks these fields and hides the icons while data is pending, and
 * BindPlayer then renders everything at once. ShowMedals forwards the player's ranking medals to
 * the medals view.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileDataView : View
	{
		public UILabel Title;
		public UILabel Points;
		public UILabel Level;
		public UISprite LevelBar;
		public UISprite Status;
		public UISprite Platform;
		public UISprite Flag;
		public UISprite Vip;
		public UILabel currentlyLabel;
		public UILabel Medals;
		public DesignGameIconView gameIcon;
		public UserProfileMedalsView userProfileMedalsView;

		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		IPlayer player;
		ILevelCalculator levelCalculator = new LevelCalculator();

		public void BindPlayer(IPlayer player)
		{
			this.player = player;
			Render();
		}

		public void RenderLoading()
		{
			Title.text = Trans.Words.LOADING + "...";
			Points.text = string.Empty;
			Level.text = string.Empty;
			LevelBar.fillAmount = 0f;
			MySprite.SetActive(Status.gameObject, false);
			MySprite.SetActive(Platform.gameObject, false);
			MySprite.SetActive(Flag.gameObject, false);
			MySprite.SetActive(Vip.gameObject, false);
		}

		public void ShowMedals()
		{
			userProfileMedalsView.ShowMedals(player.RankingMedals);
		}

		private void Render()
		{
			int nextLevelMin = levelCalculator.CalculateMinimumScoreToReachLevel(player.Score.Level);
			Title.text = player.Username;
			Points.text = MyUtils.NumberToPoints(player.Score.Amount);
			Level.text = player.Score.Level.ToString();
			// The bar fill is the complement of the calculator's value. If PercentageToNextLevel
			// returns 0.25, the bar is filled to 0.75.
			LevelBar.fillAmount =  1f - levelCalculator.PercentageToNextLevel(player.Score);
			MySprite.SetActive(Status.gameObject, false);
			RenderPlatform();
			RenderFlag();
			RenderVip();
			RenderStatus();
			RenderCurrently();
			RenderMedals();
		}

		private void RenderVip()
		{
			// The badge starts hidden and is shown only for VIP players; the later checks change
			// only its sprite. Premium players get the premium badge except on iOS. On iOS, an iOS
			// VIP always ends up with the VIP badge.
			MySprite.SetActive(Vip.gameObject, false);
			
			if(player.IsVip()) {
				MySprite.SetActive(Vip.gameObject, true);
				Vip.spriteName = "profile-vip";
			}
			
			if(player.IsPremium()) {
				Vip.spriteName = "profile-premium";
				
				if(platformInfo.IsIos()) {
					Vip.spriteName = "profile-vip";
				}
			}

			if(platformInfo.IsIos() && player.IsIosVip()) {
				Vip.spriteName = "profile-vip";
			}
		}
		
		private void RenderFlag()
		{
			Flag.spriteName = player.Location.CountryCode;
			MySprite.SetActive(Flag.gameObject, true);
		}
		
		private void RenderPlatform()
		{
			MySprite.SetActive(Platform.gameObject, true);
			IDevice device = player.Device;
			
			// The icon is first chosen by device type, and any unrecognized device falls back to
			// the flash icon.
			if(device.IsAndroidPhone()) {
				Platform.spriteName = "ico-platform-android";
			} else if(device.IsAndroidTablet()) {
				Platform.spriteName = "ico-platform-android-tablet";
			} else if(device.IsIphone()) {
				Platform.spriteName = "ico-platform-iphone";
			} else if(device.IsIpad()) {
				Platform.spriteName = "ico-platform-ipad";
			} else {
				Platform.spriteName = "ico-platform-flash";
			}
			
			// On iOS clients, that choice is replaced by generic phone and tablet icons, and an
			// unrecognized device shows the iPhone icon instead.
			if(platformInfo.IsIos()) {
				if(device.IsAndroidPhone()) {
					Platform.spriteName = "ico-platform-phone";
				} else if(device.IsAndroidTablet()) {
					Platform.spriteName = "ico-platform-tablet";
				} else if(device.IsIphone()) {
					Platform.spriteName = "ico-platform-phone";
				} else if(device.IsIpad()) {
					Platform.spriteName = "ico-platform-tablet";
				} else {
					Platform.spriteName = "ico-platform-iphone";
				}
			}
		}
		
		private void RenderStatus()
		{
			MySprite.Deactivate(Status);
		}

		private void RenderMedals()
		{
			// With no medals, the label is left blank instead of showing 0.
			if(player.RankingMedals.Count == 0) {
				Medals.text = string.Empty;
				return;
			}

			Medals.text = MyUtils.NumberToPoints(player.RankingMedals.Count);
		}

		private void RenderCurrently()
		{
			if(player.PlayerStatus().IsOnline()) {
				MySprite.Activate(gameIcon);
				currentlyLabel.text = Trans.UserProfile.CURRENTLY_ONLINE;
				// When the player is online, the game icon shows the zone named by the player's
				// zone alias.
				IGameZone gameZone = new GameZone(player.ZoneAlias);
				gameIcon.BindGame(gameZone);
			} else {
				MySprite.Deactivate(gameIcon);
				currentlyLabel.text = Trans.UserProfile.CURRENTLY_OFFLINE;
			}
		}
	}
}
