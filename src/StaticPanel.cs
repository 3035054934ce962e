/*
 * Turns off a panel's static widget flag for a while, then turns it back on with a timer. Each
 * call restarts the timer, so the flag returns only after the last call's delay.
 */
using UnityEngine;

namespace CoreNS {
    public class StaticPanel : MonoBehaviour {
        private UIPanel panel;
        /// <summary>
        /// -1 stands for no timer yet; it is passed to clearTimeout on the first call.
        /// </summary>
        private int timerId = -1;

        public void DisableStatic(int disableMillis)
        {
            UIPanel panel = Panel();
            if (null == panel)
            {
                return ;
            }

            panel.widgetsAreStatic = false;

            // Calls at 0 ms and 300 ms, each with 500, leave the panel static again at 800 ms.
            MyTimer.clearTimeout(this.timerId);
            this.timerId = MyTimer.setTimeout(delegate()
            {
                panel.widgetsAreStatic = true;
            }, disableMillis, false);
        }

        private UIPanel Panel()
        {
            if (null == this.panel)
            {
                // Cached on first use; null is returned if the object has no UIPanel.
                this.panel = this.GetComponent<UIPanel>();
            }

            return this.panel;
        }
    }
}
