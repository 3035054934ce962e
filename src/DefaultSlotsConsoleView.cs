/*
 * Renders the slots console from the injected status: line count, bet per line, total bet, the two
 * toggle buttons, and an animated count-up of the last prize. RenderPrize resets the counter to
 * zero and computes a per-step increment. FixedUpdate then adds that increment each fixed step
 * until the label reaches the prize.
 */
using UnityEngine;

namespace CoreNS {
	public class DefaultSlotsConsoleView : SlotsConsoleView
	{
		public UILabel linesLabel;
		public UILabel betLabel;
		public UILabel lastPrizeLabel;
		public UIButton autospinButton;
		public UIButton fastGameButton;
		public UIWidget fastGameLabel;
		public StaticPanel containerPanel;
		public UILabel betPerLineLabel;

		const float ANIMATION_SECONDS = 0.5f;

		/// <summary>
		/// Amount added per FixedUpdate step. While it is zero, FixedUpdate does nothing.
		/// </summary>
		float prizeDelta;
		float prizeToRender;

		/// <summary>
		/// Captured once in Init, so toggling fast spin moves the label relative to a fixed base
		/// and never accumulates offsets.
		/// </summary>
		float initialFastGameLabelY;

		[Inject]
		public SlotsConsoleStatus consoleStatus{ get; set; }

		[Inject]
		public SlotsViewContainer SlotsViewContainer { get; set; }

		public override void Init ()
		{
			SlotsViewContainer.SlotsConsoleView = this;

			initialFastGameLabelY = MySprite.getY (fastGameLabel);

			RenderSettings ();
			RenderPrize ();
		}

		public override void RenderSettings()
		{
			containerPanel.DisableStatic(5);

			linesLabel.text = consoleStatus.Lines.ToString ();
			if (betPerLineLabel != null)
				betPerLineLabel.text = consoleStatus.Bet.ToString ();

			// Total bet is lines times bet per line, so 20 lines at 5 shows 100.
			betLabel.text = (consoleStatus.Lines * consoleStatus.Bet).ToString ();

			if (consoleStatus.AutoSpin)
				autospinButton.normalSprite = "button-autospin-pressed";
			else
				autospinButton.normalSprite = "button-autospin-normal";

			if (consoleStatus.FastSpin)
			{
				fastGameButton.normalSprite = "button-fastgame-pressed";
				MySprite.setY (fastGameLabel, initialFastGameLabelY - 2);
			}
			else
			{
				fastGameButton.normalSprite = "button-fastgame-normal";
				MySprite.setY (fastGameLabel, initialFastGameLabelY);
			}
		}

		public override void RenderPrize()
		{
			// A LastPrize of -1 blanks the label, and FixedUpdate also skips that case, so nothing
			// animates.
			if (consoleStatus.LastPrize == -1)
			{
				lastPrizeLabel.text = string.Empty;
				return;
			}

			float lastPrize = consoleStatus.LastPrize;

			prizeToRender = 0;
			lastPrizeLabel.text = "0";

			// The prize is spread over half a second of frames. For example, 600 at a
			// targetFrameRate of 60 gives 600 / 30 = 20 per step.
			prizeDelta = lastPrize / (ANIMATION_SECONDS * Application.targetFrameRate);
		}

		void FixedUpdate()
		{
			if (consoleStatus.LastPrize == -1 || prizeDelta == 0)
				return;

			if (lastPrizeLabel.text == consoleStatus.LastPrize.ToString())
				return;

			if (lastPrizeLabel.text == string.Empty)
				lastPrizeLabel.text = "0";

			prizeToRender += prizeDelta;
			// The running value is capped at LastPrize, so the label never shows more than the
			// prize.
			prizeToRender = Mathf.Min(consoleStatus.LastPrize, prizeToRender + prizeDelta);

			lastPrizeLabel.text = MyUtils.NumberToPoints ((int)prizeToRender);
		}
	}
}
