/*
 * Draws a player's in-match extras: a chat bubble that hides itself after a timeout, and a
 * circular turn timer. RenderTimer shows the timer only on the current turn player's sprite and
 * passes the remaining time fraction to DrawCircle. DrawCircle fills the sprite, tints it from
 * blue toward red, and plays a warning sound for human players near the end of the turn.
 */
using UnityEngine;

using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class GameSpriteView : PlayerInfoView
    {
        const float PERCENT_TO_START_TIC_TOC_FX = 0.3f;
        const string AVATAR_FRAME_NO_POINTS = "avatar-frame";
        const string TIME_NO_POINTS = "timer";

        public GameObject bubble;
        public UILabel bubbleLabel;
        public GameObject timeObject;
        public GameObject avatarFrame;
        
        [Inject]
        public ITurnTimeManager turnTimeManager { get; set; }
        
        [Inject]
        public IFXManager fxManager { get; set; }
        
        [Inject]
        public ITurnManager turnManager { get; set; }

        /// <summary>
        /// Fraction of remaining turn time below which DrawCircle plays the running-out effect;
        /// defaults to 0.3.
        /// </summary>
        public float percentToStartTicTocFx = PERCENT_TO_START_TIC_TOC_FX;
        
        Color blueTimerColor = MySprite.IntColor(59, 184, 248);
        
        Color redTimerColor = MySprite.IntColor(249, 41, 45);

        /// <summary>
        /// Id of the pending auto-hide timeout, kept so that a newer message can cancel it.
        /// </summary>
        int bubbleTimerid = -1;

        public void Init()
        {
            HideBubble();
            timeObject.Deactivate();
        }
        
        public void NewMessage( string message )
        {
            ShowBubble();
            
            bubbleLabel.text = message;
            
            // Cancelling first means each new message restarts the 4000 wait, so an older timeout
            // cannot hide newer text.
            MyTimer.clearTimeout( bubbleTimerid );
            bubbleTimerid = MyTimer.setTimeout ( () => { HideBubble(); }, 4000 );
        }

        public void Show()
        {
            gameObject.Activate();
        }

        public void Hide()
        {
            gameObject.Deactivate();
        }
        
        public void HideExtraInfo()
        {
            avatarFrame.GetComponent<UISprite>().spriteName = AVATAR_FRAME_NO_POINTS;

            RefreshExtraInfo( string.Empty );
            
            if ( null != timeObject )
                timeObject.GetComponent<UISprite>().spriteName = TIME_NO_POINTS;
        }

        public void RenderTimer()
        {
            // Remaining fraction of the turn; for example, an elapsed ratio of 0.75 gives 0.25.
            float value = 1f - turnTimeManager.ElapsedRatio();
       
            var turnPlayer = turnManager.GetTurnPlayer();

            // Sprites of other players, and every sprite when no one has the turn, keep the timer
            // hidden.
            if ( null == turnPlayer || turnPlayer != player )
                timeObject.Deactivate();
            else
            {
                timeObject.Activate();
                DrawCircle( value );
            }
        }

        public void HideTimer()
        {
            timeObject.Deactivate();
        }

        public void SetNewBlueColor(Color color)
        {
            blueTimerColor = color;
        }

        public void HideBubble()
        {
            bubbleLabel.text = string.Empty;
            bubble.Deactivate();
        }
        
        void ShowBubble()
        {
            bubble.Activate();
        }        

        void DrawCircle( float value = 1f )
        {
            if ( null == timeObject )
                return;

            UISprite sprite = timeObject.GetComponent<UISprite>();

            // Clamp 
            float val = value;
            val = Mathf.Max( val, 0f );
            val = Mathf.Min( val, 1f );

            sprite.fillAmount = val;
            
            if ( val < percentToStartTicTocFx )
            {
                IGamePlayer turnPlayer = turnManager.GetTurnPlayer();

                // Runs on each draw below the threshold while the turn player is human; DrawCircle
                // is only reached when a turn player exists.
                if ( turnPlayer.IsHuman() )
                    fxManager.Play( "Time Running Out", 0.7f, true );
            }

            Color color;
            
            if ( val < 0.2f ) // Between 20% and 0%
            {
                color = redTimerColor;
            }
            else if ( val < 0.4f ) // Between 40% and 20%
            {
                // Maps 0.2..0.4 onto 0..1. For example, val 0.3 gives 0.5, which squares to 0.25,
                // so the colour is 75% red and 25% blue.
                float newVal = ( val - 0.2f ) / 0.2f;

                // Create a (t^2) curve that passing near the origin
                newVal = Mathf.Pow( newVal, 2f );

                // At val 0.2 the blend is pure red and near 0.4 it is pure blue, so the colours
                // meet the neighbouring ranges without a jump.
                float r = redTimerColor.r * ( 1 - newVal ) + blueTimerColor.r * newVal;
                float g = redTimerColor.g * ( 1 - newVal ) + blueTimerColor.g * newVal;
                float b = redTimerColor.b * ( 1 - newVal ) + blueTimerColor.b * newVal;

                color = new Color( r, g, b );
            }
            else    // Between 100% and 40%, just the first color that it's default
            {
                color = blueTimerColor;
            }

            sprite.color = color;
        }
    }
}
