/*
 * One cell of a reel column that scrolls downward and shows one of twelve symbol sprites. The
 * column drives each frame: RenderStepSpinnig accelerates the cell and RenderStepStoppingSpin
 * slows it. Whenever the cell drops past the bottom, it is lifted back up and asks the column for
 * its next symbol. When the column's bottom result cell crosses a trigger height, the column
 * starts the stop bounce, and that cell reports back once the bounce ends. BindColumn must come
 * before any step or stop call.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Random = UnityEngine.Random;

namespace CoreNS {
    public class SlotsSymbolCellView : View {

        [Inject] public IPlatformInfo PlatformInfo { get; set;}
        [Inject] public IFXManager FxManager { get; set;}

        /// <summary>
        /// Speed cap and per-step increase in local units per frame; from rest, speed reaches the
        /// cap of 43 on the 29th step.
        /// </summary>
        private const float MAX_SPEED = 43f;
        private const float ACCELERATION = 1.50f;

        public List<UIWidget> symbolWidgets;

        private float speed;
        private SlotsSymbol symbol;
        private SlotsSymbolColumnView columnView;

        private AudioClip stopLineSound;

        public void Init() {
            stopLineSound = MyResources.Load<AudioClip>("Stop Spin");

            // Rebuilds the list from children "Symbol (1)" to "Symbol (12)", so index i holds the
            // sprite for symbol number i + 1.
            symbolWidgets.Clear();
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (1)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (2)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (3)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (4)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (5)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (6)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (7)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (8)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (9)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (10)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (11)").GetComponent<UIWidget>());
            symbolWidgets.Add(this.gameObject.transform.Find("Symbol (12)").GetComponent<UIWidget>());

            symbol = SlotsSymbol.Random();

            RenderStaticSymbol();
        }

        public void RenderStaticSymbol() {
            HideAllSymbols();
            MySprite.Activate(SymbolWidget());
        }

        public SlotsSymbol Symbol() {
            return symbol;
        }

        public void StartSpin(int animationMillis) {
            // Nudges the cell 25 units up with an ease-out; speed restarts from zero for the next
            // RenderStepSpinnig.
            speed = 0;
            float animationSeconds = (float)(animationMillis / 1000f);
            float distance = 25f;
            float final = MySprite.getY(this.gameObject) + distance;
            LeanTween.moveLocalY(this.gameObject, final, animationSeconds).setEase(LeanTweenType.easeOutCubic);
        }

        public void StartStopBoundAnimation(int finalPosition, int animationMillis) {
            // Deferred: the cell snaps to finalPosition, then tweens 20 units down and back once,
            // taking twice animationMillis in all.
            MyTimer.Defer(delegate() {
                int boundDistance = 20;
                speed = 0f;
                // On Android the bottom result cell plays the stop sound 200 ms before the bounce
                // ends; for 300 ms that is 400 ms after it starts.
                if(this.PlatformInfo.IsAndroid() && IamBottomSymbolResult()) {
                    MyTimer.setTimeout(delegate() {
                        FxManager.Play(stopLineSound);
                    }, 2 * animationMillis - 200);
                }
                MySprite.setY(this.gameObject, finalPosition);
                LeanTween.moveLocalY(this.gameObject, finalPosition - boundDistance, (float)(animationMillis / 1000f))
                         .setEase(LeanTweenType.easeOutQuad)
                         .setLoopPingPong(1)
                         .setOnComplete(delegate() {
                             // Only the bottom result cell reports, so the column is notified once
                             // rather than once per cell.
                             if(!IamBottomSymbolResult()) return;
                             columnView.OnAllSymbolCellsStopped();
                         });
            });
        }

        public void RenderStepSpinnig() {
            speed = Mathf.Min(MAX_SPEED, speed + ACCELERATION);
            Vector3 localPosition = this.gameObject.transform.localPosition;
            float newY = localPosition.y - speed;
            MySprite.setY(this.gameObject, newY);
            CheckResetPositionAndSymbol();
        }

        public void RenderStepStoppingSpin() {
            // Speed drops by 0.75 per step but never below 10; from 43 it reaches 10 after 44
            // steps.
            speed = Mathf.Max(10f, speed - 0.75f);
            Vector3 localPosition = this.gameObject.transform.localPosition;
            float y = localPosition.y;
            float newY = y - speed;
            MySprite.setY(this.gameObject, newY);

            CheckResetPositionAndSymbol();

            if(!IamBottomSymbolResult()) return;

            // Fires on the step where the bottom result cell crosses Y -150 going down.
            if(y >= -150 && newY <= -150) {
                columnView.StartStopBoundAnimation();
            }
        }

        public void BindColumn(SlotsSymbolColumnView columnView) {
            this.columnView = columnView;
        }

        public void BindSymbol(SlotsSymbol symbol) {
            this.symbol = symbol;
            RenderStaticSymbol();
        }

        /// <summary>
        /// Uses the sprite's Animator trigger if there is one; otherwise it scales to 1.1 and tilts
        /// 5 degrees, then back, over 0.5 s each way.
        /// </summary>
        public void AnimateSymbol() {
            float scaleMax = 1.1f;
            float animationTime = 0.5f;
            GameObject symbolWidget = SymbolWidget().gameObject;
            Animator animator = symbolWidget.GetComponent<Animator>();
            if (animator != null) {
                animator.SetTrigger ("animate");
            } else {

                LeanTween.scaleX(symbolWidget, scaleMax, animationTime).setEaseOutCubic().setLoopPingPong(1);
                LeanTween.scaleY(symbolWidget, scaleMax, animationTime).setEaseOutCubic().setLoopPingPong(1);
                LeanTween.rotateZ(symbolWidget, 5f, animationTime).setEaseOutSine().setLoopPingPong(1);
            }
        }


        // Private

        private bool IamBottomSymbolResult() {
            return columnView.IsBottomInputResult(this);
        }

        private void CheckResetPositionAndSymbol() {
            float systemY = this.gameObject.transform.localPosition.y;
            // Cells at or above -299 stay put; a lower cell is lifted 750 units, so -310 becomes
            // 440, and takes a new symbol from the column.
            if(systemY > -299) return;
            systemY = systemY + (30 * 25);
            MySprite.setY(this.gameObject, systemY);
            columnView.RetrieveResultSymbol(this);
        }

        private UIWidget SymbolWidget() {
            return symbolWidgets[symbol.Number - 1];
        }

        private void HideAllSymbols() {
            symbolWidgets.ForEach(MySprite.Deactivate);
        }
     }
}
