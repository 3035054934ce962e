/*
 * Shows one player slot of a custom challenge. Update checks every frame whether a player is
 * bound: if so, that player's info is shown; if not, a random-player placeholder is shown. Once
 * RenderWaiting sets isWaitingPlayers, an empty slot instead scrolls six avatar sprites upward in
 * an endless loop. RenderPlayerRejectsChallenge runs a timed sequence that shows a speech bubble,
 * clears the player, notifies challengeSelectPlayerView and shows the placeholder again.
 */
using System;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using UnityEngine;

namespace CoreNS
{
	public class CustomChallengePlayerView : EventView
	{
		private const float INITIAL_POSITION = 100;

		private const float INITIAL_ANIMATION_SPEED = 1500f;
		
		private const float SEARCH_VOLUME = 0.4f;
		
		public PlayerInfoView playerInfoView;
		
		public GameObject randomPlayer;
		public GameObject avatarSearching1;
		public GameObject avatarSearching2;
		public GameObject avatarSearching3;
		public GameObject avatarSearching4;
		public GameObject avatarSearching5;
		public GameObject avatarSearching6;
		public GameObject questionPlayer;
		
		public UISprite bubble;
		
		public UILabel bubbleText;
		
		public UIButton inviteButton;
		
		public UIButton changeButton;
		
		public IPlayer player;
		
		public ChallengeSelectPlayerView challengeSelectPlayerView;
		
		private int avatarSeachingHeight;
		
		private bool isWaitingPlayers = false;
		
		[Inject]
		public ISession session{ get; set; }
		
		/// <summary>
		/// Upward scroll speed in units per second; it is multiplied by Time.deltaTime every frame.
		/// </summary>
		public float animationSpeed = INITIAL_ANIMATION_SPEED;
		public float stopAcceleration = 433f;

		/// <summary>
		/// All six avatars get the same random offset, so their spacing is kept but the loop starts
		/// at a random phase. With int arguments Random.Range excludes the maximum: a height of 120
		/// gives an offset of 0–119.
		/// </summary>
		private void Awake()
		{
			avatarSeachingHeight = avatarSearching2.GetComponent<UISprite>().height;
			
			float moveVariation = UnityEngine.Random.Range(0, avatarSeachingHeight);
			
			MySprite.setY(avatarSearching1,MySprite.getY(avatarSearching1) + moveVariation);
			MySprite.setY(avatarSearching2,MySprite.getY(avatarSearching2) + moveVariation);
			MySprite.setY(avatarSearching3,MySprite.getY(avatarSearching3) + moveVariation);
			MySprite.setY(avatarSearching4,MySprite.getY(avatarSearching4) + moveVariation);
			MySprite.setY(avatarSearching5,MySprite.getY(avatarSearching5) + moveVariation);
			MySprite.setY(avatarSearching6,MySprite.getY(avatarSearching6) + moveVariation);
		}

		public void Init()
		{
			MySprite.Activate(playerInfoView.gameObject);
			bubble.alpha = 0;
			
			TweenAlpha.Begin(playerInfoView.gameObject, 0f, 1f);
			TweenAlpha.Begin(randomPlayer, 0f, 0f);
		}

		public void BindPlayer(IPlayer  player, string extraInfo = "")
		{
			// Binding the same reference again does nothing. Binding null leaves playerInfoView
			// unchanged; Update then switches the slot to the search state.
			if(player == this.player)
			{
				return;
			}

			this.player = player;

			if(player != null)
			{
				playerInfoView.BindPlayer(player, extraInfo);
			}
		}

		public void RenderWaiting()
		{
			isWaitingPlayers = true;
			
			MySprite.Deactivate(inviteButton);
			MySprite.Deactivate(changeButton);
		}
		
		/// <summary>
		/// Timeline: the bubble fades in at once. At 3.5 s the player is cleared and the selector
		/// is notified. 200 ms later the text changes, both buttons hide and the placeholder
		/// replaces the info. At 6.2 s the bubble fades out. Any exception inside these callbacks
		/// is swallowed.
		/// </summary>
		public void RenderPlayerRejectsChallenge()
		{
			bubbleText.text = Trans.Challenge.player_rejects_challenge_find_new;
			
			TweenAlpha.Begin(bubble.gameObject, 0.5f,1f);

			MyTimer.setTimeout(delegate
			{
				try
				{
					BindPlayer(null, string.Empty);
					challengeSelectPlayerView.OnCustonChallengePlayerViewChange();
					
					MyTimer.setTimeout(delegate
					{
						try
						{
							bubbleText.text = Trans.Challenge.finding_new_user;
							
							MySprite.Deactivate(inviteButton);
							MySprite.Deactivate(changeButton);
							
							TweenAlpha.Begin(randomPlayer, 0.3f, 1f);
							TweenAlpha.Begin(playerInfoView.gameObject, 0.3f, 0f);
						}
						catch
						{}
					},200);
					
					MyTimer.setTimeout(delegate
					{
						try
						{
							TweenAlpha.Begin(bubble.gameObject, 0.5f,0f);
						}
						catch
						{}
					},2700);
				}
				catch
				{}
			},3500);
		}
		
		/// <summary>
		/// Runs every frame, so the tweens below restart each frame with zero duration and just
		/// hold the alpha values.
		/// </summary>
		private void Update()
		{
			if(player == null)
			{
				SearchingAnimation();
			}
			else
			{
				MatchMachingAnimation();
			}
		}
		
		private void MatchMachingAnimation()
		{
			ShowBindedPlayerAnimation();
		}
		
		private void ShowBindedPlayerAnimation()
		{
			TweenAlpha.Begin(playerInfoView.gameObject, 0f, 1f);
			TweenAlpha.Begin(randomPlayer, 0f, 0f);

			// The invite button is hidden when the bound player is the session's own player.
			if(session.Player.IsMe(player))
			{
				MySprite.Deactivate(inviteButton);
			}
			else
			{
				MySprite.Activate(inviteButton);
			}
		}
		
		private void SearchingAnimation()
		{
			// Before waiting starts, an empty slot shows the static placeholder and the invite
			// button.
			if(!isWaitingPlayers)
			{
				TweenAlpha.Begin(playerInfoView.gameObject, 0f, 0f);
				TweenAlpha.Begin(randomPlayer, 0f, 1f);
				
				MySprite.Activate(inviteButton);
				return;
			}
			
			MySprite.Deactivate(questionPlayer);
			
			MySprite.Deactivate(inviteButton);
			
			// Example: at a speed of 1500 and 60 fps, each avatar rises about 25 units per frame.
			float currentHeight =  MySprite.getY(avatarSearching1) + animationSpeed * Time.deltaTime;
			
			MySprite.setY(avatarSearching1,currentHeight);
			
			currentHeight =  MySprite.getY(avatarSearching2) + animationSpeed * Time.deltaTime;
			
			MySprite.setY(avatarSearching2,currentHeight);
			
			currentHeight =  MySprite.getY(avatarSearching3) + animationSpeed * Time.deltaTime;
			
			MySprite.setY(avatarSearching3,currentHeight);
			
			currentHeight =  MySprite.getY(avatarSearching4) + animationSpeed * Time.deltaTime;
			
			MySprite.setY(avatarSearching4,currentHeight);
			
			currentHeight =  MySprite.getY(avatarSearching5) + animationSpeed * Time.deltaTime;
			
			MySprite.setY(avatarSearching5,currentHeight);
			
			currentHeight =  MySprite.getY(avatarSearching6) + animationSpeed * Time.deltaTime;
			
			MySprite.setY(avatarSearching6,currentHeight);
			
			// Avatars form a chain (1 follows 6, 2 follows 1, and so on). When one reaches its
			// height plus 300, it is placed one sprite height below its predecessor. The checks
			// run in order, so avatar 2 uses avatar 1's position as just updated.
			if(MySprite.getY(avatarSearching1) >= avatarSeachingHeight + 300)
			{
				currentHeight = MySprite.getY(avatarSearching6) - avatarSeachingHeight;
				
				MySprite.setY(avatarSearching1,currentHeight);
			}
			
			if(MySprite.getY(avatarSearching2) >= avatarSeachingHeight + 300)
			{
				currentHeight = MySprite.getY(avatarSearching1) - avatarSeachingHeight;
				
				MySprite.setY(avatarSearching2,currentHeight);
			}
			
			if(MySprite.getY(avatarSearching3) >= avatarSeachingHeight + 300)
			{
				currentHeight = MySprite.getY(avatarSearching2) - avatarSeachingHeight;
				
				MySprite.setY(avatarSearching3,currentHeight);
			}
			
			if(MySprite.getY(avatarSearching4) >= avatarSeachingHeight + 300)
			{
				currentHeight = MySprite.getY(avatarSearching3) - avatarSeachingHeight;
				
				MySprite.setY(avatarSearching4,currentHeight);
			}
			
			if(MySprite.getY(avatarSearching5) >= avatarSeachingHeight + 300)
			{
				currentHeight = MySprite.getY(avatarSearching4) - avatarSeachingHeight;
				
				MySprite.setY(avatarSearching5,currentHeight);
			}
			
			if(MySprite.getY(avatarSearching6) >= avatarSeachingHeight + 300)
			{
				currentHeight = MySprite.getY(avatarSearching5) - avatarSeachingHeight;
				
				MySprite.setY(avatarSearching6,currentHeight);
			}
		}
	}
}
