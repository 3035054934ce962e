using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
    public class SlotsLineMarkView : View {

        [Inject] public SlotsConsoleStatus ConsoleStatus { get; set;}
        [Inject] public SlotsStateMachine StateMachine { get; set;}
        [Inject] public SlotsController SlotsController { get; set;}

        public SlotsLinesContainerView LinesContainerView;

        public int lineNumber = -1;

        private UISprite sprite;
        private string spriteNameBase = string.Empty;

        public void Init() {
            UIEventListener listener = UIEventListener.Get(gameObject);
            listener.onPress = PressMark;
            sprite = GetComponent<UISprite>();
            spriteNameBase = sprite.spriteName;
            Render();
        }

        public void PressMark(GameObject go, bool state) {
            // Presses are ignored while the reels spin; during result display a press also returns
            // the machine to idle.
            if(StateMachine.isOnState("SPIN")) return;
            ConsoleStatus.UpdateLines(lineNumber);
            LinesContainerView.ShowAniLinesFromFirstTo(lineNumber);
            if(StateMachine.isOnState("SHOW_SPIN_RESULT")) {
                SlotsController.Idle();
            }
        }

        public void Render() {
            if(lineNumber <= ConsoleStatus.Lines) {
                // Inserts the suffix three characters before the end of the base name captured in
                // Init, so "mark-01" becomes "mark-highlighted-01".
                sprite.spriteName = spriteNameBase.Insert(spriteNameBase.Length - 3, "-highlighted");
            } else {
                sprite.spriteName = spriteNameBase;
            }
        }
    }
}
