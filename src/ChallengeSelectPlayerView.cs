/*
 * Shows the challenge line-up: the session player in the first slot and up to three opponent
 * slots, with VS markers and switch controls between them. Init binds the session player. Render
 * rebinds every slot from a player list and, when it is handed a different players-mode object,
 * runs the 2-, 3- or 4-player layout. Each layout moves slots to fixed x positions, snaps unused
 * slots transparent and fades the VS markers in after a delay. The timer id for that fade is kept,
 * so a newer layout cancels a pending one. Other methods set the waiting and rejected states, and
 * report when all opponent slots are empty.
 */
using System.Collections.Generic;

using UnityEngine;

namespace CoreNS
{
    public class ChallengeSelectPlayerView : strange.extensions.mediation.impl.EventView
    {
        public PlayerInfoView PlayerInfo1;
        public CustomChallengePlayerView PlayerInfo2;
        public CustomChallengePlayerView PlayerInfo3;
        public CustomChallengePlayerView PlayerInfo4;
        public GameObject Vs1;
        public GameObject Vs2;
        public GameObject Vs3;
        public GameObject SwitchA;
        public GameObject SwitchB;
        public GameObject findLimboUsers;
		public GameObject loader;
		
		public IPlayer player2 = null;
		public IPlayer player3 = null;
		public IPlayer player4 = null;
		public CustomChallengeWidgetView customChallengeWidgetView = null;
		
        /// <summary>
        /// Mode from the last Render, compared by reference to decide whether the layout runs
        /// again.
        /// </summary>
        private IPlayersMode lastPlayerMode = null;
        /// <summary>
        /// Id of the pending delayed VS fade, -1 before any layout has run.
        /// </summary>
        private int animateTimeId = -1;
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IAvatarFactory avatarFactory { get; set; }

        public void Init()
        {
            // Init puts the view at y -190; RenderWaitingPlayers later moves it to -150.
            MySprite.setY(this.gameObject, -190);
            this.PlayerInfo1.BindPlayer(this.session.Player,string.Empty);
        }
		public void Show()
		{
			MySprite.Deactivate (this.loader);
			TweenAlpha.Begin (this.gameObject, .8f, 1, 0);
		}
		public void RenderWaitingPlayers()
		{
			MySprite.Deactivate (this.SwitchA);
			MySprite.Deactivate (this.SwitchB);
			MySprite.Deactivate (this.findLimboUsers);
			// Hides both switches and the search control, shows the loader and puts all three
			// opponent slots in their waiting state.
			MySprite.Activate (this.loader);
		
			this.PlayerInfo2.RenderWaiting() ;
            this.PlayerInfo3.RenderWaiting() ;
            this.PlayerInfo4.RenderWaiting() ;
			MySprite.setY(this.gameObject, -150);
		}
		
        public void Render(List<IPlayer> players, IPlayersMode playerMode)
        {

            // The first slot is rebound only for a different player object. Render reads
            // players[1] unconditionally, so the list needs at least two players.
            if(this.PlayerInfo1.GetPlayer() != players[0])
                this.PlayerInfo1.BindPlayer(players[0],string.Empty);
            
            this.BindPlayerA(players[1]);

            // Missing players bind null, so a shorter list clears the third and fourth slots.
            if(players.Count > 2)
                this.BindPlayerB(players[2]);
            else
                this.BindPlayerB(null);

            if(players.Count > 3)
                this.BindPlayerC(players[3]);
            else
                this.BindPlayerC(null);

            // Example: calling Render twice with the same 3-player mode object animates only the
            // first time, while the slots are rebound both times.
            if(this.lastPlayerMode != playerMode)
            {
                this.lastPlayerMode = playerMode;
                this.ShowPlayerInfoByNumPlayers(playerMode);
            }
        }

        public void PlayerRejectsChallenge(string playerId)
        {
            // Each opponent slot is checked on its own, and empty slots are skipped.
            if(this.PlayerInfo2.player != null && this.PlayerInfo2.player.UserId == playerId)
                this.PlayerInfo2.RenderPlayerRejectsChallenge();

            if(this.PlayerInfo3.player != null && this.PlayerInfo3.player.UserId == playerId)
                this.PlayerInfo3.RenderPlayerRejectsChallenge();

            if(this.PlayerInfo4.player != null && this.PlayerInfo4.player.UserId == playerId)
                this.PlayerInfo4.RenderPlayerRejectsChallenge();
        }

        public void OnCustonChallengePlayerViewChange()
        {
            // Calls OnAllPlayerAreRandom only when all three opponent slots are empty;
            // customChallengeWidgetView must be assigned by then.
            if(this.PlayerInfo2.player == null && this.PlayerInfo3.player == null && this.PlayerInfo4.player == null) {
                this.customChallengeWidgetView.OnAllPlayerAreRandom();
            }
        }
		
        private void BindPlayerA(IPlayer player)
        {
            this.PlayerInfo2.BindPlayer(player,string.Empty);            
        }

        private void BindPlayerB(IPlayer player)
        {
            this.PlayerInfo3.BindPlayer(player, string.Empty);
        }
        private void BindPlayerC(IPlayer player)
        {
            this.PlayerInfo4.BindPlayer(player, string.Empty);
        }
        
        private void ShowPlayerInfoByNumPlayers(IPlayersMode playersMode)
        {
            // Cancels the previous layout's delayed VS fade; the separate 200 delay for the slot
            // fades in the 3- and 4-player layouts is not stored.
            MyTimer.clearTimeout(this.animateTimeId);

            // Player counts other than 2, 3 or 4 run no layout.
            if(playersMode.GetNumberPlayers() == 2)
                this.Animate2PlayersInitialize();

            if(playersMode.GetNumberPlayers() == 3)
                this.Animate3PlayersInitialize();

            if(playersMode.GetNumberPlayers() == 4)
                this.Animate4PlayersInitialize(playersMode);
        }

        private void Animate2PlayersInitialize()
        {
            float vanishTime = 0.8f;

            MySprite.Activate(this.Vs1);
            MySprite.Deactivate(this.Vs2);
            MySprite.Deactivate(this.Vs3);
            MySprite.Deactivate(this.SwitchA);
            MySprite.Deactivate(this.SwitchB);

            // Zero-length alpha tweens make slot two visible at once and slots three and four
            // invisible.
            TweenAlpha.Begin(this.PlayerInfo2.gameObject, 0f, 1f, 0);
            TweenAlpha.Begin(this.PlayerInfo3.gameObject, 0f, 0f, 0);
            TweenAlpha.Begin(this.PlayerInfo4.gameObject, 0f, 0f, 0);

            // Two-player layout: slots at -135 and 135, with a single VS at 0 between them that
            // fades in after 750.
            LeanTween.moveLocalX(this.PlayerInfo1.gameObject, this.Position2P()[0], 1f).setEase(LeanTweenType.easeInOutBack);
            LeanTween.moveLocalX(this.PlayerInfo2.gameObject, this.Position2P()[1], 1f).setEase(LeanTweenType.easeInOutBack);

            MySprite.setX(this.Vs1, this.VsPosition2P()[0], -1);
            TweenAlpha.Begin(this.Vs1.gameObject, 0f, 0f, 0);
            this.animateTimeId = MyTimer.setTimeout(() =>
            {
                TweenAlpha.Begin(this.Vs1.gameObject, vanishTime - .1f, 1f, 0);
            }, 750);
        }
        
        private void Animate3PlayersInitialize()
        {
            float vanishTime = 0.8f;

            MySprite.Activate(this.Vs1);
            MySprite.Activate(this.Vs2);
            MySprite.Deactivate(this.Vs3);
            MySprite.Deactivate(this.SwitchA);
            MySprite.Deactivate(this.SwitchB);

            // Slot three fades in after 200, while slot four stays transparent.
            TweenAlpha.Begin(this.PlayerInfo2.gameObject, 0f, 1f, 0);
            MyTimer.setTimeout(() =>
            {
                TweenAlpha.Begin(this.PlayerInfo3.gameObject, 0f, 1f, 0);
            }, 200);

            TweenAlpha.Begin(this.PlayerInfo4.gameObject, 0f, 0f, 0);

            // Three-player layout: slots at -270, 0 and 270, with VS markers at -135 and 135,
            // halfway between neighbours.
            LeanTween.moveLocalX(this.PlayerInfo1.gameObject, this.Position3P()[0], 1f).setEase(LeanTweenType.easeInOutCubic);
            LeanTween.moveLocalX(this.PlayerInfo2.gameObject, this.Position3P()[1], 1f).setEase(LeanTweenType.easeInOutCubic);
            LeanTween.moveLocalX(this.PlayerInfo3.gameObject, this.Position3P()[2], 1f).setEase(LeanTweenType.easeInOutCubic);

            MySprite.setX(this.Vs1, this.VsPosition3P()[0], -1);
            TweenAlpha.Begin(this.Vs1.gameObject, 0f, 0f, 0);

            MySprite.setX(this.Vs2, this.VsPosition3P()[1], -1);
            TweenAlpha.Begin(this.Vs2.gameObject, 0f, 0f, 0);

            // SwitchA sits on the second VS position and appears together with the delayed fade.
            MySprite.setX(this.SwitchA, this.VsPosition3P()[1], -1);

            this.animateTimeId = MyTimer.setTimeout(() =>
            {
                TweenAlpha.Begin(this.Vs1.gameObject, vanishTime - .1f, 1f, 0);
                TweenAlpha.Begin(this.Vs2.gameObject, vanishTime - .1f, 1f, 0);
                MySprite.Activate(this.SwitchA);
            }, 750);
        }
        private void Animate4PlayersInitialize(IPlayersMode playersMode)
        {
            float vanishTime = 0.8f;            

            MySprite.Activate(this.Vs1);
            MySprite.Activate(this.Vs2);
            MySprite.Activate(this.Vs3);
            MySprite.Deactivate(this.SwitchA);
            MySprite.Deactivate(this.SwitchB);

            TweenAlpha.Begin(this.PlayerInfo2.gameObject, 0f, 1f, 0);
            MyTimer.setTimeout(() =>
            {
                TweenAlpha.Begin(this.PlayerInfo3.gameObject, 0f, 1f, 0);
                TweenAlpha.Begin(this.PlayerInfo4.gameObject, 0f, 1f, 0);
            }, 200);

            if (false == playersMode.IsCouples())
            {
                // Plain four-player layout: slots at -405, -135, 135 and 405, spaced 270 apart.
                LeanTween.moveLocalX(this.PlayerInfo1.gameObject, this.Position4P()[0], 1f).setEase(LeanTweenType.easeInOutCubic);
                LeanTween.moveLocalX(this.PlayerInfo2.gameObject, this.Position4P()[1], 1f).setEase(LeanTweenType.easeInOutCubic);
                LeanTween.moveLocalX(this.PlayerInfo3.gameObject, this.Position4P()[2], 1f).setEase(LeanTweenType.easeInOutCubic);
                LeanTween.moveLocalX(this.PlayerInfo4.gameObject, this.Position4P()[3], 1f).setEase(LeanTweenType.easeInOutCubic);
            }
            else
            {
                // In couples mode the slots land at -425, -185, 185 and 425, so each couple is 240
                // apart and the couples are 370 apart.
                LeanTween.moveLocalX(this.PlayerInfo1.gameObject, this.Position4P()[0] - 20, 1f).setEase(LeanTweenType.easeInOutCubic);
                LeanTween.moveLocalX(this.PlayerInfo2.gameObject, this.Position4P()[1] - 50, 1f).setEase(LeanTweenType.easeInOutCubic);
                LeanTween.moveLocalX(this.PlayerInfo3.gameObject, this.Position4P()[2] + 50, 1f).setEase(LeanTweenType.easeInOutCubic);
                LeanTween.moveLocalX(this.PlayerInfo4.gameObject, this.Position4P()[3] + 20, 1f).setEase(LeanTweenType.easeInOutCubic);
            }

            // VS markers sit at -270, 0 and 270, halfway between the plain four-player slots.
            MySprite.setX(this.Vs1, this.VsPosition4P()[0], -1);
            TweenAlpha.Begin(this.Vs1.gameObject, 0f, 0f, 0);

            MySprite.setX(this.Vs2, this.VsPosition4P()[1], -1);
            TweenAlpha.Begin(this.Vs2.gameObject, 0f, 0f, 0);

            MySprite.setX(this.Vs3, this.VsPosition4P()[2], -1);
            TweenAlpha.Begin(this.Vs3.gameObject, 0f, 0f, 0);

            // SwitchA at 0 is also the midpoint of the couples slots at -185 and 185.
            MySprite.setX(this.SwitchA, this.VsPosition4P()[1], -1);
            if (false == playersMode.IsCouples())
            {
                MySprite.setX(this.SwitchB, this.VsPosition4P()[2], -1);
            }
            else
            {
                // In couples mode SwitchB moves to 305, the midpoint of the moved slots at 185 and
                // 425.
                MySprite.setX(this.SwitchB, this.VsPosition4P()[2] + 35, -1);
            }

            this.animateTimeId = MyTimer.setTimeout(() =>
            {
                TweenAlpha.Begin(this.Vs1.gameObject, vanishTime - .1f, 1f, 0);
                TweenAlpha.Begin(this.Vs2.gameObject, vanishTime - .1f, 1f, 0);
                TweenAlpha.Begin(this.Vs3.gameObject, vanishTime - .1f, 1f, 0);
                MySprite.Activate(this.SwitchA);
                MySprite.Activate(this.SwitchB);
            }, 750);


            //In couples mode only the VS between the two couples is shown
            if (playersMode.IsCouples())
            {
                MySprite.Deactivate(Vs1);
                MySprite.Deactivate(Vs3);
            }
        }

        public void Hide()
        {
            // Sets the root widget's alpha straight to 0 with no tween; the object must carry a
            // UIWidget.
            this.gameObject.GetComponent<UIWidget>().alpha = 0f;
        }

        /// <summary>
        /// Each position helper builds a new list on every call, and layouts index it by slot.
        /// </summary>
        private List<float> Position4P()
        {

            var result = new List<float>();
            result.Add(-405f);
            result.Add(-135f);
            result.Add(135f);
            result.Add(405f);

            return result;
        }
        
        private List<float> Position3P()
        {

            var result = new List<float>();
            result.Add(-270f);
            result.Add(0f);
            result.Add(270f);

            return result;
        }

        private List<float> Position2P()
        {

            var result = new List<float>();
            result.Add(-135f);
            result.Add(135f);

            return result;
        }

        // vs positions

        private List<float> VsPosition4P()
        {

            var result = new List<float>();
            result.Add(-270f);
            result.Add(0f);
            result.Add(270f);

            return result;
        }
        private List<float> VsPosition3P()
        {

            var result = new List<float>();
            result.Add(-135f);
            result.Add(135f);

            return result;
        }
        private List<float> VsPosition2P()
        {

            var result = new List<float>();
            result.Add(0);

            return result;
        }
    }
}
