/*
 * Shows a number on a UILabel, formatted by MyUtils.NumberToPoints, and counts up toward each new
 * value. Awake clears the label, so the first UpdateValue renders directly. Later updates set a
 * per-tick step that FixedUpdate adds until the target is reached.
 */
using UnityEngine;

namespace CoreNS
{
	public class LabelNumberAnimated : MonoBehaviour
	{
		private UILabel label;
		private float finalValue;
		private double prizeDelta = 0;
		private float prizeToRender;

		public int animationMillis = 500;
		
		public LabelNumberAnimated () {
		}
		
		void Awake () {
			label = GetComponent<UILabel>();
			if(label != null && label.text != null) {
				label.text = string.Empty;
			}
		}

		public string TextValue() {
			return label == null ? string.Empty : label.text;
		}

		public void forceValue(int numberToUpdate) {
			// forceValue sets the text and target without touching prizeToRender, so the next
			// animation starts from the last animated value.
			if(label == null) {
				return;
			}
			
			finalValue = numberToUpdate;
			label.text = MyUtils.NumberToPoints(numberToUpdate);
		}
		
		public void UpdateValue(int numberToUpdate) {
			finalValue = numberToUpdate;
			Render();
		}
		
		void FixedUpdate () {
			// Only a positive step animates; with a lower target the step is negative and the
			// label stays as it is. Animation also stops once the integer parts match.
			if(prizeDelta <= 0 || (int) prizeToRender == (int) finalValue) {
				return;
			}
			
			if(label == null || label.text == string.Empty) {
				return;
			}
						
			// Min clamps the final step so it never overshoots finalValue.
			prizeToRender = Mathf.Min(finalValue, (float) (prizeToRender + prizeDelta));
			label.text = MyUtils.NumberToPoints(prizeToRender);
		}
		
		private void Render() {
			if(label == null) {
				return;
			}
		
			if(label.text == string.Empty) {
				RenderNotAnimation ();
			} else {
				StartRenderAnimation ();
			}
		}
		
		private void RenderNotAnimation() {			
			if(label == null) {
				return;
			}
			
			prizeToRender = finalValue;
			label.text = MyUtils.NumberToPoints(prizeToRender);
		}
		
		private void StartRenderAnimation() {
			float prizeDif = (finalValue - prizeToRender);
			float animationSeconds = animationMillis/1000f;
			// For example, going from 1000 to 2000 over 500 ms at a targetFrameRate of 60 gives
			// numIt 30 and a step of about 33.3 per FixedUpdate.
			float numIt = animationSeconds * Application.targetFrameRate;
			prizeDelta = prizeDif / numIt;
		}
	}
}
