/*
 * Converts screen values into UIRoot-adjusted units by multiplying by the root's
 * pixelSizeAdjustment. It also classifies the UI panel's aspect ratio as near 4:3, 16:10 or 16:9.
 * Most helpers fetch the UIRoot or UIPanel through ElementsProviderBase.GetInstance on each call,
 * so that provider must be ready.
 */
using UnityEngine;

namespace CoreNS {
	public class MyInput
	{

		public static float SCREEN_WIDTH_4_3 = 1024;
		public static float SCREEN_WIDTH_16_10 = 1229;
		public static float SCREEN_WIDTH_16_9 = 1365;

		public MyInput() {}

		public static float Multiplier() {
			return ElementsProviderBase.GetInstance().GetUIRootComponent<UIRoot>().pixelSizeAdjustment;
		}

		public static float Multiplier(UIRoot uiRoot) {
			return uiRoot.pixelSizeAdjustment;
		}

		public static Vector2 NormalizePosition(Vector2 pos) {
			pos.x = pos.x * Multiplier();
			pos.y = pos.y * Multiplier();
			return pos;
		}

		public static float NormalizePosition(float value) {
			// Rounds to a whole unit, unlike the Vector2 overload.
			return Mathf.Round(value * Multiplier());
		}


		public static float UIPanelWidth() {
			var provider = ElementsProviderBase.GetInstance();
			var uiPanel = provider.GetUIRootComponent<UIPanel>();

			return uiPanel.width;
		}

		public static bool Is4_3() {
			// Tolerance is 0.1: 1366/768 ≈ 1.779 counts as 16:9 (off by about 0.001) but not 16:10
			// (off by 0.179). A ratio between about 1.678 and 1.7 passes both Is16_10 and Is16_9.
			return Mathf.Abs(ScreenRatio() - (4.0f/3.0f)) < 0.1f;
		}

		public static bool Is16_10() {
			return Mathf.Abs(ScreenRatio() - (16.0f/10.0f)) < 0.1f;
		}

		public static bool Is16_9() {
			return Mathf.Abs(ScreenRatio() - (16.0f/9.0f)) < 0.1f;
		}

		public static float NormalizedScreenWidth() {
			return NormalizePosition(MyInput.UIPanelWidth());
		}

		public static float NormalizedScreenHeight() {
			return NormalizePosition(ElementsProviderBase.GetInstance().GetUIRootComponent<UIPanel>().height);
		}

		public static Vector2 NormalizedMousePosition() {
			return NormalizePosition((Vector2)Input.mousePosition);
		}

		/// <summary>
		/// Falls back to the mouse only in the Windows editor; elsewhere, with no touch, it returns
		/// (0,0).
		/// </summary>
		public static Vector2 normalizedTouchPosition() {
			Vector2 touchPosition = Vector2.zero;
			if( Input.touchCount > 0 ) {
				touchPosition = Input.GetTouch(0).position;
			} else if ( Application.platform == RuntimePlatform.WindowsEditor ) 
			{
				touchPosition = Input.mousePosition;
			}

			touchPosition.x = (touchPosition.x) * MyInput.Multiplier();
			touchPosition.y = (touchPosition.y) * MyInput.Multiplier();

			return touchPosition;
		}

		
		public static float DistanceTo4_3()
		{
			// Normalized width beyond 1024; e.g. a normalized width of 1365 gives 341, and
			// HalfDistanceTo4_3 then gives 170.5.
			return NormalizedScreenWidth() - SCREEN_WIDTH_4_3;
		}
		
		public static float  HalfDistanceTo4_3()
		{
			return DistanceTo4_3() / 2;
		}

		private static float ScreenRatio() 
		{
			return ElementsProviderBase.GetInstance().GetUIRootComponent<UIPanel>().width / ElementsProviderBase.GetInstance().GetUIRootComponent<UIPanel>().height;
		}
	}
}
