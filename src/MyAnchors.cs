using UnityEngine;

namespace CoreNS {
	/// <summary>
	/// My anchors.
	/// 
	/// This class works along with MyInput. use in conjunction with
	/// UIAncors it will fix an problem of ui elements layout.
	/// 
	/// </summary>
	public class MyAnchors : MonoBehaviour
	{
		public bool leftOffset = false;
		public float leftAnchor = 0;
		public bool rightOffset = false;
		public float rightAnchor = 0;
		public float adjustPanoramic = 0;
		
		/// <summary>
		/// Positions once in Start and once more on the first Update, after layout has had a frame
		/// to settle.
		/// </summary>
		bool again = true;
		public MyAnchors() {}

		void Start () {
			Positionate();
		}

		void Update() {
			if (again) {
				again = false;
				Positionate();
			}
		}


		void Positionate() {
			// adjustPanoramic scales how much of the extra width beyond 4:3 width is added to the
			// anchor.
			float range = MyInput.HalfDistanceTo4_3() * this.adjustPanoramic ;

			// leftOffset wins when both flags are set.
			if (leftOffset) {
				MySprite.SetUIRootAnchorX(this.gameObject, this.leftAnchor + range, false);
			} else 
			if (rightOffset) {
				MySprite.SetUIRootAnchorX(this.gameObject, this.rightAnchor + range, true);
			}
		}
	}
}
