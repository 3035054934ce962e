/*
 * Lays out the player panels and "vs" sprites of the waiting screen in two stages: first as an
 * intro sized for the largest configured mode, then as the layout of the match actually found.
 * Init binds the local player to the first panel and starts the intro 50 ms later.
 * OnMatchMatchingCompleted binds the other players and plays the matching animation. The
 * isRunningMatchingAnimation flag links the two paths: once set, the intro methods and each of
 * their delayed callbacks return early, so they cannot move panels after the match layout has
 * started. Target x positions come from the fixed Position and VsPosition lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LimboPlayerContainerView: View
    {
        [Inject] public ISession session{ get; set; }
        [Inject] public IAvatarFactory avatarFactory { get; set; }
        [Inject] public ILimboSession limboSession { get; set; }
        [Inject] public IFXManager fxManager { get; set; }

        /// <summary>
        /// PlayerInfo1 holds the local player. Slots 2 to 4 show the other players and run their
        /// reel animation until a player is bound to them.
        /// </summary>
        public PlayerInfoView PlayerInfo1;
        public LimboRandomPlayerView PlayerInfo2;
        public LimboRandomPlayerView PlayerInfo3;
        public LimboRandomPlayerView PlayerInfo4;

        public GameObject Vs1;
        public GameObject Vs2;
        public GameObject Vs3;

        public IPlayer player2;
        public IPlayer player3;
        public IPlayer player4;

        /// <summary>
        /// Only OnMatchMatchingCompleted sets this, and nothing here clears it. The intro methods
        /// and their timeouts check it and stand down once it is set.
        /// </summary>
        private bool isRunningMatchingAnimation = false;

		public void Init()
        {
            PlayerInfo1.BindPlayer(session.Player , String.Empty);

            // The intro is delayed by 50 ms. If a match completes before then, the check at the
            // top of each intro method skips the intro entirely.
            MyTimer.setTimeout(delegate {
                this.ShowPlayerInfoByLimboConfiguration ();
            }, 50);
        }

        public void StopFx()
        {
            fxManager.Stop("Search Player");
        }

        public void OnMatchMatchingCompleted(IMatch match)
        {
            // The flag is set before binding and animating, so any intro timeout still pending
            // sees it and returns instead of overriding the match layout.
            this.isRunningMatchingAnimation = true;

            this.BindMatchPlayers(match);
            this.AnimateMatchMatching(match);
        }

        private void BindMatchPlayers(IMatch match)
        {
            // Counts the opponents bound so far, choosing slot 2, 3 or 4 in the order players
            // appear in match.Players, with the local player skipped. With more than three
            // opponents, the extra ones are not shown.
            int playerContainerView = 0;
            if (!match.PlayersMode.IsCouples ()) {
                foreach (var player in match.Players) {
                    if (session.Player.IsMe (player)) {
                        continue;
                    }
                    
                    if (playerContainerView == 0) {
                        PlayerInfo2.BindPlayer (player);
                    }

                    if (playerContainerView == 1) {
                        PlayerInfo3.BindPlayer (player);
                    }

                    if (playerContainerView == 2) {
                        PlayerInfo4.BindPlayer (player);
                    }

                    playerContainerView++;
                }
            } else {
                // Maps a seat index to its partner's index, two seats on: 0↔2 and 1↔3. For
                // example, if the local player is at index 1, the partner is at index 3 and the
                // opponents are at indices 0 and 2.
                List<int> relativeIndex = new List<int> (new int[] {
                    2,
                    3,
                    0,
                    1
                });

                // The local player must be in match.Players. Otherwise FindIndex returns -1 and
                // the relativeIndex lookup throws.
                int playerIndex = match.Players.FindIndex(delegate(IGamePlayer playerNode) {
                    return this.session.Player.IsMe (playerNode);
                });

                int partnerIndex = relativeIndex [playerIndex];

                var partner = match.Players[partnerIndex];

                // Find all players except my and partner
                var enemyPlayers = match.Players.FindAll (delegate(IGamePlayer playerNode) {
                    // Players are told apart by Username. enemyPlayers keeps match order, so
                    // enemyPlayers[0] is the lower seat index of the two opponents.
                    return !playerNode.Username.Equals (this.session.Player.Username)
                        && !playerNode.Username.Equals (partner.Username);
                }
                );

                // The partner takes slot 2, next to the local player's slot, and the two opponents
                // take slots 3 and 4.
                PlayerInfo2.BindPlayer (partner);
                PlayerInfo3.BindPlayer (enemyPlayers[0]);
                PlayerInfo4.BindPlayer (enemyPlayers[1]);
            }
        }

        private void ShowPlayerInfoByLimboConfiguration()
        {
            // The actual mode is unknown until a match is found, so the intro is sized for the
            // mode with the most players. For example, modes of 2 and 4 players give an intro for
            // 4.
            IConfigGame limboConfiguration = limboSession.LoadConfiguration ();

            int numMaxPlayers = 0;
            foreach (IPlayersMode playersMode in limboConfiguration.GetPlayersModes()) {
                if (playersMode.GetNumberPlayers () > numMaxPlayers) {
                    numMaxPlayers = playersMode.GetNumberPlayers ();
                }
            }

            this.ShowPlayerInfoByNumPlayers (numMaxPlayers);
        }

        private void ShowPlayerInfoByNumPlayers(int maxPlayers)
        {
            // Only 2, 3 and 4 have layouts. Any other count, including 0 when no modes are
            // configured, leaves the panels where they are.
            if (maxPlayers == 2) {
                this.Animate2PlayersInitialize ();
            }

            if (maxPlayers == 3) {
                this.Animate3PlayersInitialize ();
            }

            if (maxPlayers == 4) {
                this.Animate4PlayersInitialize ();
            }
        }

        private void AnimateMatchMatching(IMatch match)
        {
            // The layout comes from the match's own mode. A 4-player match gets a matching
            // animation here only in couples mode.
            int numPlayersMatch = match.PlayersMode.GetNumberPlayers ();

            if (numPlayersMatch == 2) {
                this.Animate2PlayersMatching ();
            }

            if (numPlayersMatch == 3) {
                this.Animate3PlayersMatching ();
            }

            if (numPlayersMatch == 4 && match.IsCouplesMode()) {
                this.AnimateCouplesMatching ();
            }
        }

        private void Animate2PlayersMatching()
        {
            // Slots 3 and 4 slide 500 units right and fade to alpha 0 over 0.9 s. Meanwhile slots
            // 1 and 2 settle at -135 and 135, with the single vs sprite centred at 0.
            float speed = 1f;

            // Vs1 is first parked off screen at x 10000 and the other vs sprites are deactivated.
            // Vs1 is then placed at the centre with scale 0 and grows to full size after 1 s, once
            // the panels have stopped moving.
            MySprite.setX (this.Vs1, 10000f, -1);
            MySprite.Deactivate (this.Vs2);
            MySprite.Deactivate (this.Vs3);

            LeanTween.moveLocalX (PlayerInfo3.gameObject, MySprite.getX (PlayerInfo2.gameObject) + 500f, speed).setEase (LeanTweenType.linear);
            // Slot 4's target uses slot 3's x as read now, before slot 3's own tween has moved it.
            LeanTween.moveLocalX (PlayerInfo4.gameObject, MySprite.getX (PlayerInfo3.gameObject) + 500f, speed).setEase (LeanTweenType.linear);

            TweenAlpha.Begin (
                PlayerInfo3.gameObject,
                speed - 0.1f,
                0,
                0
            );

            TweenAlpha.Begin (
                PlayerInfo4.gameObject,
                speed - 0.1f,
                0,
                0
            );

            LeanTween.moveLocalX (PlayerInfo1.gameObject, Position2P ()[0], 1).setEase (LeanTweenType.easeInOutQuint);
            LeanTween.moveLocalX (PlayerInfo2.gameObject, Position2P ()[1], 1).setEase (LeanTweenType.easeInOutQuint);

            MySprite.setX (this.Vs1, VsPosition2P ()[0], -1);
            MySprite.setScaleXY (this.Vs1, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                LeanTween.scaleX(this.Vs1, 1, 1).setEase(LeanTweenType.easeOutElastic);
                LeanTween.scaleY(this.Vs1, 1, 1).setEase(LeanTweenType.easeOutElastic);
            }, 1000);
        }

        private void Animate3PlayersMatching()
        {
            // Slot 4 slides away and fades out. Slots 1 to 3 go to -270, 0 and 270. Vs1 and Vs2
            // appear at -135 and 135, the midpoints between neighbouring panels, and both grow
            // after 1 s.
            float speed = 1f;

            MySprite.setX (Vs1, 10000f, -1);
            MySprite.setX (Vs2, 10000f, -1);
            MySprite.Deactivate (Vs3);

            LeanTween.moveLocalX(PlayerInfo4.gameObject, MySprite.getX(PlayerInfo3.gameObject) + 500, speed).setEase(LeanTweenType.linear);

            TweenAlpha.Begin(
                PlayerInfo4.gameObject,
                speed - 0.1f,
                0,
                0
            );

            LeanTween.moveLocalX(PlayerInfo1.gameObject, Position3P()[0], 1).setEase(LeanTweenType.easeOutExpo);
            LeanTween.moveLocalX(PlayerInfo2.gameObject, Position3P()[1], 1).setEase(LeanTweenType.easeOutExpo);
            LeanTween.moveLocalX(PlayerInfo3.gameObject, Position3P()[2], 1).setEase(LeanTweenType.easeOutExpo);

            MySprite.setX (this.Vs1, VsPosition3P()[0], -1);
            MySprite.setScaleXY (this.Vs1, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                LeanTween.scaleX(this.Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(this.Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
            }, 1000);

            MySprite.setX (this.Vs2, VsPosition3P()[1], -1);
            MySprite.setScaleXY (this.Vs2, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                LeanTween.scaleX(this.Vs2, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(this.Vs2, 1, 1).setEase(LeanTweenType.easeOutBounce);
            }, 1000);
        }

        private void AnimateCouplesMatching()
        {
            // Only Vs2 stays visible. Slot 2 moves 50 units left and slot 3 moves 50 units right
            // of their current x, so the result depends on where the intro left them.
            MySprite.Deactivate (Vs1);
            MySprite.Deactivate (Vs3);

            LeanTween.moveLocalX(PlayerInfo2.gameObject, MySprite.getX(this.PlayerInfo2.gameObject) - 50, 1).setEase(LeanTweenType.easeOutExpo);
            LeanTween.moveLocalX(PlayerInfo3.gameObject, MySprite.getX(this.PlayerInfo3.gameObject) + 50, 1).setEase(LeanTweenType.easeOutExpo);
        }

        private void Animate2PlayersInitialize()
        {
            // Returns at once if a match has already started its animation.
            if (this.isRunningMatchingAnimation) {
                return;
            }

            // Slots 1 and 2 go to -135 and 135, and Vs1 grows at the centre straight away. This
            // layout has no delayed steps.
            LeanTween.moveLocalX (PlayerInfo1.gameObject, Position2P ()[0], 1).setEase (LeanTweenType.easeOutExpo);
            LeanTween.moveLocalX (PlayerInfo2.gameObject, Position2P ()[1], 1).setEase (LeanTweenType.easeOutExpo);

            MySprite.setX (Vs1, VsPosition2P()[0], -1);
            MySprite.setScaleXY (Vs1, 0, 0, -1);
            LeanTween.scaleX(Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
            LeanTween.scaleY(Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
        }

        private void Animate3PlayersInitialize()
        {
            if (this.isRunningMatchingAnimation) {
                return;
            }

            // Panels enter in a stagger: slots 1 and 2 now and slot 3 after 300 ms. Vs1 and Vs2
            // grow at -135 and 135 after 1000 and 1300 ms.
            LeanTween.moveLocalX(PlayerInfo1.gameObject, Position3P()[0], 1).setEase(LeanTweenType.easeOutExpo);
            LeanTween.moveLocalX(PlayerInfo2.gameObject, Position3P()[1], 1).setEase(LeanTweenType.easeOutExpo);

            MyTimer.setTimeout(delegate {
                // Each delayed step checks the flag again because a match can complete while the
                // timeout is still pending.
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.moveLocalX(PlayerInfo3.gameObject, Position3P()[2], 1).setEase(LeanTweenType.easeOutExpo);

            }, 300);

            MySprite.setX (Vs1, VsPosition3P()[0], -1);
            MySprite.setScaleXY (Vs1, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.scaleX(Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
            }, 1000);

            MySprite.setX (Vs2, VsPosition3P()[1], -1);
            MySprite.setScaleXY (Vs2, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.scaleX(Vs2, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(Vs2, 1, 1).setEase(LeanTweenType.easeOutBounce);

            }, 1300);
        }

        private void Animate4PlayersInitialize()
        {
            if (this.isRunningMatchingAnimation) {
                return;
            }

            // Slots 1 and 2 move at once to -405 and -135. Slot 3 moves to 135 after 300 ms and
            // slot 4 to 405 after 600 ms. The three vs sprites then grow one by one at 1000, 1300
            // and 1600 ms.
            LeanTween.moveLocalX(PlayerInfo1.gameObject, Position4P()[0], 1).setEase(LeanTweenType.easeOutExpo);
            LeanTween.moveLocalX(PlayerInfo2.gameObject, Position4P()[1], 1).setEase(LeanTweenType.easeOutExpo);

            MyTimer.setTimeout (delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }
                
                LeanTween.moveLocalX (PlayerInfo3.gameObject, Position4P ()[2], 1).setEase (LeanTweenType.easeOutExpo);
                
            }, 300);
            
            MyTimer.setTimeout (delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.moveLocalX (PlayerInfo4.gameObject, Position4P ()[3], 1).setEase (LeanTweenType.easeOutExpo);
            }, 600);

            // Each vs sprite is placed and set to scale 0 straight away, so it stays invisible
            // until its delayed grow step.
            MySprite.setX (Vs1, VsPosition4P()[0], -1);
            MySprite.setScaleXY (Vs1, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.scaleX(Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(Vs1, 1, 1).setEase(LeanTweenType.easeOutBounce);
            }, 1000);

            MySprite.setX (Vs2, VsPosition4P()[1], -1);
            MySprite.setScaleXY (Vs2, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.scaleX(Vs2, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(Vs2, 1, 1).setEase(LeanTweenType.easeOutBounce);
            }, 1300);

            MySprite.setX (Vs3, VsPosition4P()[2], -1);
            MySprite.setScaleXY (Vs3, 0, 0, -1);
            MyTimer.setTimeout(delegate {
                if (this.isRunningMatchingAnimation) {
                    return;
                }

                LeanTween.scaleX(Vs3, 1, 1).setEase(LeanTweenType.easeOutBounce);
                LeanTween.scaleY(Vs3, 1, 1).setEase(LeanTweenType.easeOutBounce);
            }, 1600);
        }

        private void HidePlayerInfo(GameObject playerInfo)
        {
            MySprite.Deactivate (playerInfo);
        }

        /// <summary>
        /// Panel centres are 270 units apart and symmetric about 0. Each VsPosition list holds the
        /// midpoints between neighbouring panels of the same layout; for example, -405 and -135
        /// give -270.
        /// </summary>
        private List<float> Position4P()
        {
            return new List<float> { -405f, -135f, 135f, 405f };
        }

        private List<float> Position3P()
        {
            return new List<float> { -270f, 0f, 270f };
        }

        private List<float> Position2P()
        {
            return new List<float> { -135f, 135f };
        }

        private List<float> VsPosition4P()
        {
            return new List<float> { -270f, 0f, 270f };
        }

        private List<float> VsPosition3P()
        {
            return new List<float> { -135f, 135f };
        }

        private List<float> VsPosition2P()
        {
            return new List<float> { 0f };
        }
    }
}
