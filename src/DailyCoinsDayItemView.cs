/*
 * One day tile in the daily-coins panel. The three state setters (today, past, future) reload the
 * colors through Init, then set the text colors, the UISprite background name and the value
 * label's effect color. The amount setters fill the value label with a login or VIP bonus for a
 * day index, taken from the regular, VIP or premium calculator. On iOS, the VIP and premium login
 * amounts fall back to the regular calculator.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
	public class DailyCoinsDayItemView : View
	{
		public UILabel dayText;
		public UILabel valueText;
		public UILabel coinsText;

		/// <summary>
		/// Background sprite names for past, future and today's tiles.
		/// </summary>
		private const String bgActive = "chips-day-past";
		private const String bgInactive = "chips-day";
		private const String bgToday = "chips-day-today";
				
		/// <summary>
		/// Set by Init. Each state setter calls Init first, so these are filled before they are
		/// used.
		/// </summary>
		private Color borderColorActive;
		private Color borderColorInactive;
		private Color colorActive;
		private Color colorInactive;

		RegularCoinsCalculator regularCoinsCalculator = new RegularCoinsCalculator();
		VipCoinsCalculator vipCoinsCalculator = new VipCoinsCalculator();
		PremiumCoinsCalculator premiumCoinsCalculator = new PremiumCoinsCalculator();

		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		public DailyCoinsDayItemView ()
		{ }

		public void Init() {
			borderColorActive = MySprite.Color(34, 139, 68);
			borderColorInactive = MySprite.Color(22, 84, 128);
			colorActive = MySprite.Color(34, 139, 68);
			colorInactive = MySprite.Color(208, 224, 255);
		}

		public void SetToday()
		{
			Init();
			dayText.color = colorActive;
			coinsText.color = colorActive;
			// Needs a UISprite on the same game object as this view.
			this.GetComponent<UISprite>().spriteName = bgToday;
			valueText.effectColor = borderColorActive;
		}

		/// <summary>
		/// Differs from SetToday only in the background sprite.
		/// </summary>
		public void SetActive() {
			Init();
			dayText.color = colorActive;
			coinsText.color = colorActive;
			this.GetComponent<UISprite>().spriteName = bgActive;
			valueText.effectColor = borderColorActive;
		}

		public void SetInactive() {
			Init();
			dayText.color = colorInactive;
			coinsText.color = colorInactive;
			this.GetComponent<UISprite>().spriteName = bgInactive;
			valueText.effectColor = borderColorInactive;
		}

		/// <summary>
		/// itemIndex is the day number starting at 1; DailyCoinsView passes i + 1.
		/// </summary>
		public void SetRegular(int itemIndex) {
			int amount = regularCoinsCalculator.calculateLoginBonus(itemIndex).Amount;
			valueText.text = MyUtils.NumberToPoints(amount);
		}

		public void SetVip(int itemIndex) {
			// On iOS the VIP login amount is replaced by the regular one.
			if (platformInfo.IsIos()) {
				SetRegular(itemIndex);
				return;
			}

			int amount = vipCoinsCalculator.calculateLoginBonus(itemIndex).Amount;
			valueText.text = MyUtils.NumberToPoints(amount);
		}

		public void SetPremium(int itemIndex) {
			// On iOS the premium login amount is replaced by the regular one.
			if (platformInfo.IsIos()) {
				SetRegular(itemIndex);
				return;
			}

			int amount = premiumCoinsCalculator.calculateLoginBonus(itemIndex).Amount;
			valueText.text = MyUtils.NumberToPoints(amount);
		}	

		/// <summary>
		/// The VIP bonus setters have no iOS fallback, unlike SetVip and SetPremium.
		/// </summary>
		public void SetVipBonusVip(int itemIndex) {
			int amount = vipCoinsCalculator.calculateVipBonus(itemIndex).Amount;
			valueText.text = MyUtils.NumberToPoints(amount);
		}

		public void SetVipBonusPremium(int itemIndex) {
			int amount = premiumCoinsCalculator.calculateVipBonus(itemIndex).Amount;
			valueText.text = MyUtils.NumberToPoints(amount);
		}	
	}
}
