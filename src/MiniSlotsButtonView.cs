/*
 * Button that opens the mini slots panel. Render hides it for any kind of guest player and shows
 * it otherwise; it runs from Init and on session player events. OpenMiniSlots reuses a MiniSlots
 * found under miniSlotsParent or instantiates the "Mini Slots" resource there, then calls Open on
 * it. Pressing shrinks the button to 0.95 and releasing restores it.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class MiniSlotsButtonView : View
	{
		public GameObject miniSlotsParent;
		public MiniStarMiniSlotsButton miniStar1;
		public MiniStarMiniSlotsButton miniStar2;
		public MiniStarMiniSlotsButton miniStar3;

		private int starsTimerId = -1;

        [Inject]
        public ISession session { get; set; }
        
		public void Init()
		{
			gameObject.Activate();
			
			UIEventListener.Get( gameObject).onClick = OpenMiniSlots;
			UIEventListener.Get( gameObject).onPress = OnPressMiniSlotsButton;
			
			Render();
            
            if( null != miniStar1 ) miniStar1.Deactivate();
            if( null != miniStar2 ) miniStar2.Deactivate();
            if( null != miniStar3 ) miniStar3.Deactivate();
		}
		
		public void Render()
		{
			if( session.Player.IamAnyKindGuest())
			{
				gameObject.Deactivate();
			}
			else
			{
				gameObject.Activate();
			}
		}
		
        private void CheckMiniStars()
		{
			MiniSlots miniSlots = this.miniSlotsParent.GetComponentInChildren<MiniSlots>( true);
			
			if( null == miniSlots)
			{
				System.Random rnd = new System.Random(1);
				
				MyTimer.setTimeout( delegate () 
				{
                    try {
						miniStar1.Animate();
                    }catch{}
					
				}, 0);
				
				rnd = new System.Random(2);
				MyTimer.setTimeout( delegate () 
				{
                    try {
						miniStar2.Animate();
                    }catch{}
					
				}, 0);
				
				rnd = new System.Random(3);
				MyTimer.setTimeout( delegate () 
				{
                    try {
						miniStar3.Animate();
                    }catch{}
					
				}, 0);
			}
		}

		public void OpenMiniSlots( GameObject goAux)
		{
            OpenMiniSlots();
        }
		
        public void OpenMiniSlots()
		{
			GameObject miniSlotsGO;
			// Passing true includes inactive children, so a panel hidden after an earlier open is
			// reused instead of a second one being created.
			MiniSlots miniSlots = this.miniSlotsParent.GetComponentInChildren<MiniSlots>( true);
			
			if( null == miniSlots)
			{
				// The new instance is put under miniSlotsParent and named "Mini Slots", so the
				// lookup above finds it on later opens.
				miniSlotsGO = GameObject.Instantiate( Resources.Load<GameObject>( "Mini Slots") ) as GameObject;
            	miniSlotsGO.transform.parent = this.miniSlotsParent.transform;
				miniSlotsGO.name = "Mini Slots";
			} 
			else
			{
            	miniSlotsGO = miniSlots.gameObject;
			}
			
			miniSlotsGO.GetComponent<MiniSlots>().Open( null);
			
			// Returns the button to full scale after an open.
			gameObject.setScaleXY( 1f, 1f, 0.1f);
		}
		
		public void OnPressMiniSlotsButton( GameObject go, bool state)
		{
			if( state)
			{
				gameObject.setScaleXY( 0.95f, 0.95f, 0.05f);
			}
			else
			{
				gameObject.setScaleXY( 1f, 1f, 0.05f);
			}
		}
		
        public void StopTimers()
		{
			MyTimer.clearInterval( this.starsTimerId);
		}
	}
}
