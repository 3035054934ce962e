/*
 * Sets its object's x from the UI root panel's width, in Start and again on the first frame.
 */
using UnityEngine;

namespace CoreNS{
	public class MyWidthScreen : MonoBehaviour {
		public float offset;
        public float limit;
        private bool again = true;

        void Start () {
			Positionate ();
		}

		// Update is called once per frame
		void Update () {
            if (again) {
                again = false;
                Positionate();
			}
		}

		private void Positionate(){
            float x = offset - MyInput.NormalizePosition(ElementsProviderBase.GetInstance().GetUIRootComponent<UIPanel>().width);
            // Clamps from below: offset 10 minus a normalized width of 30 gives -20, which is
            // raised to a limit of -5.
            x = Mathf.Max(x, limit);

            MySprite.setX(gameObject, x, -1);
		}
	}

}
