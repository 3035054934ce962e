/*
 * Runs one opponent slot of the waiting screen as a spinning reel of six avatar sprites with a
 * looping search sound. Update scrolls the reel at constant speed until a player is bound to
 * playerInfoView. It then slows the reel, fades the sound with it and, near the end, reveals the
 * bound player over the reel. Init must run first to hide the player info and start the sound that
 * the slowdown later fades and stops.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LimboRandomPlayerView : View
    {

		private const float INITIAL_POSITION = 100f;
		private const float INITIAL_ANIMATION_SPEED = 1500f;
		private const float SEARCH_VOLUME = 0.4f;

		[Inject] public IFXManager fxManager { get; set; }

		public PlayerInfoView playerInfoView;

		public GameObject randomPlayer;

		public GameObject avatarSearching1;
        public GameObject avatarSearching2;
        public GameObject avatarSearching3;
        public GameObject avatarSearching4;
        public GameObject avatarSearching5;
        public GameObject avatarSearching6;

		/// <summary>
		/// Reel speed in units per second. Once a player is bound, it drops by stopAcceleration
		/// every second. Starting at 1500 and falling 433 per second, it goes below 400 after about
		/// 2.5 s and reaches 0 after about 3.5 s.
		/// </summary>
		public float animationSpeed = INITIAL_ANIMATION_SPEED;
		public float stopAcceleration = 433f;
		private int avatarSeachingHeight;

		private float currentVolume = SEARCH_VOLUME;

		private void Awake(){
			this.avatarSeachingHeight = this.avatarSearching2.GetComponent<UISprite> ().height;
			// One random offset in [0, sprite height) shifts all six sprites together. Their
			// spacing is kept, while each slot starts the reel at a different point.
			float initialPosition = UnityEngine.Random.Range (0f, this.avatarSeachingHeight);

            MySprite.setY(this.avatarSearching1, MySprite.getY(this.avatarSearching1) + initialPosition, -1);
            MySprite.setY(this.avatarSearching2, MySprite.getY(this.avatarSearching2) + initialPosition, -1);
            MySprite.setY(this.avatarSearching3, MySprite.getY(this.avatarSearching3) + initialPosition, -1);
            MySprite.setY(this.avatarSearching4, MySprite.getY(this.avatarSearching4) + initialPosition, -1);
            MySprite.setY(this.avatarSearching5, MySprite.getY(this.avatarSearching5) + initialPosition, -1);
            MySprite.setY(this.avatarSearching6, MySprite.getY(this.avatarSearching6) + initialPosition, -1);
		}

		public void Init()
		{
			TweenAlpha.Begin(this.playerInfoView.gameObject, 0, 0, 0);
			MySprite.Deactivate (this.playerInfoView.gameObject);

			fxManager.Play("Search Player", currentVolume, true, true);
		}

		public void BindPlayer(IPlayer player, String extraInfo = "")
		{
			this.playerInfoView.BindPlayer(player, extraInfo);

			fxManager.Play("Match Matching", 0.2f, true, false);
		}

		private void Update(){
			// Whether a player is bound is read from playerInfoView on every frame, so calling
			// BindPlayer switches this branch.
			if(this.playerInfoView.GetPlayer() == null)
				this.SearchingAnimation();
			else
				this.MatchMachingAnimation();
		}

		private void MatchMachingAnimation(){
			// Zero marks a finished reel. The clamp at the end of this method makes this return
			// stop all further work.
			if (animationSpeed == 0)
				return;
			
			this.SearchingAnimation ();

			animationSpeed -= stopAcceleration * Time.deltaTime;

			// Volume follows speed linearly. For example, at speed 750 the search sound plays at
			// 0.4 × 750 / 1500 = 0.2.
			float speedReductionFactor = animationSpeed / INITIAL_ANIMATION_SPEED;
			currentVolume = SEARCH_VOLUME * speedReductionFactor;
			fxManager.UpdateVolume("Search Player", currentVolume);

			// This runs on every frame from speed 400 down to 0, so the reveal tweens and the
			// delayed stop of the search sound are restarted on each of those frames.
			if (animationSpeed < 400)
				this.ShowBindedPlayerAnimation ();

			if (animationSpeed < 0)
				animationSpeed = 0;
		}

		private void ShowBindedPlayerAnimation()
		{
            MySprite.Activate(this.playerInfoView.gameObject);
			TweenAlpha.Begin(playerInfoView.gameObject, 0.1f, 1f, 0);
			TweenAlpha.Begin(randomPlayer, 0.3f, 0f, 0);

			MyTimer.setTimeout(delegate {
				fxManager.Stop("Search Player");
			}, 300);
		}

		private void SearchingAnimation(){
			// Every sprite moves up by the same step, so scrolling leaves their spacing unchanged.
			float updatedPosition = MySprite.getY(this.avatarSearching1) + animationSpeed * Time.deltaTime;
            MySprite.setY(this.avatarSearching1, updatedPosition, -1);

			updatedPosition = MySprite.getY(this.avatarSearching2) + animationSpeed * Time.deltaTime;
            MySprite.setY(this.avatarSearching2, updatedPosition, -1);

			updatedPosition = MySprite.getY(this.avatarSearching3) + animationSpeed * Time.deltaTime;
            MySprite.setY(this.avatarSearching3, updatedPosition, -1);

			updatedPosition = MySprite.getY(this.avatarSearching4) + animationSpeed * Time.deltaTime;
            MySprite.setY(this.avatarSearching4, updatedPosition, -1);

			updatedPosition = MySprite.getY(this.avatarSearching5) + animationSpeed * Time.deltaTime;
            MySprite.setY(this.avatarSearching5, updatedPosition, -1);

			updatedPosition = MySprite.getY(this.avatarSearching6) + animationSpeed * Time.deltaTime;
            MySprite.setY(this.avatarSearching6, updatedPosition, -1);
			
            // A sprite that passes height + 300 moves to one sprite height below the sprite before
            // it in the cycle 6→1→2→3→4→5→6, which keeps the reel a seamless loop. Sprites are
            // checked in order, so a sprite wrapped here is already in its new place when a later
            // check reads it.
            if (MySprite.getY(this.avatarSearching1) >= this.avatarSeachingHeight + 300) {
				updatedPosition = MySprite.getY(this.avatarSearching6) - this.avatarSeachingHeight;
                MySprite.setY(this.avatarSearching1, updatedPosition, -1);
			}
			
            if (MySprite.getY(this.avatarSearching2) >= this.avatarSeachingHeight + 300) {
				updatedPosition = MySprite.getY (this.avatarSearching1) - this.avatarSeachingHeight;
                MySprite.setY(this.avatarSearching2, updatedPosition, -1);
			}
			
            if (MySprite.getY(this.avatarSearching3) >= this.avatarSeachingHeight + 300) {
				updatedPosition = MySprite.getY (this.avatarSearching2) - this.avatarSeachingHeight;
                MySprite.setY(this.avatarSearching3, updatedPosition, -1);
			}
			
            if (MySprite.getY(this.avatarSearching4) >= this.avatarSeachingHeight + 300) {
				updatedPosition = MySprite.getY (this.avatarSearching3) - this.avatarSeachingHeight;
                MySprite.setY(this.avatarSearching4, updatedPosition, -1);
			}
			
            if (MySprite.getY(this.avatarSearching5) >= this.avatarSeachingHeight + 300) {
				updatedPosition = MySprite.getY (this.avatarSearching4) - this.avatarSeachingHeight;
                MySprite.setY(this.avatarSearching5, updatedPosition, -1);
			}
			
            if (MySprite.getY(this.avatarSearching6) >= this.avatarSeachingHeight + 300) {
				updatedPosition = MySprite.getY (this.avatarSearching5) - this.avatarSeachingHeight;
                MySprite.setY(this.avatarSearching6, updatedPosition, -1);
			}
		}
    }
}
