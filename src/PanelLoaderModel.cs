/*
 * Base class for stacked panels. The constructor instantiates the named prefab from Resources,
 * names it after the resource, and installs default animation delegates that subclasses replace.
 * By default the panel slides from initialPosition (0, −900) to finalPosition (0, 0) over
 * AnimationTime. Hiding slides it back over AnimationBackTime, and a timer of the same length then
 * destroys it. Destroy clears the reference at once and defers the real destruction.
 */
using UnityEngine;

namespace CoreNS
{
	public abstract class PanelLoaderModel
	{
		const float ANIMATION_TIME = 0.5f;
		const float ANIMATION_BACK_TIME = 0.2f;
		const float INITIAL_POSITION = -900f;

        protected VoidCallback showAnimation;
		protected VoidCallback hideAnimation;
		/// <summary>
		/// These are public because PanelLoader calls them with the panel below this one, not with
		/// this panel.
		/// </summary>
		public GameObjectCallback showPrevPanelAnimation;
		public GameObjectCallback hidePrevPanelAnimation;

        string resourceName;
        GameObject gameObject;
        GameObject parent;

        protected Vector2 initialPosition = new Vector2(0, INITIAL_POSITION);
        protected Vector2 finalPosition = Vector2.zero;

        public PanelLoaderModel(string _resourceName)
        {
            gameObject = GameObject.Instantiate(Resources.Load<GameObject>(_resourceName));
			gameObject.name = _resourceName;

            parent = null;
            resourceName = _resourceName;
            
            showAnimation = DefaultShowAnimation;
            hideAnimation = DefaultHideAnimation;
			showPrevPanelAnimation = DefaultShowPrevPanelAnimation;
			hidePrevPanelAnimation = DefaultHidePrevPanelAnimation;
		}
		public GameObject GameObject{ 
			get{ return gameObject; }
		}
		public GameObject Parent{ 
			get { return parent; }
		}
		public virtual bool HasToHideLowerPanels
		{
			get { return true; }
		}
		public virtual float AnimationTime
		{
			get { return ANIMATION_TIME; }
		}
		public virtual float AnimationBackTime
		{
			get { return ANIMATION_BACK_TIME; }
		}

        /// <summary>
        /// Parent must already be set, which PanelLoader.Go does first. The panel is reset to full
        /// scale at its start position, before the show animation moves it.
        /// </summary>
        public void SetDefaultTransform()
        {
			gameObject.name = resourceName;
            gameObject.transform.parent = Parent.transform;
            gameObject.transform.localScale = Vector3.one;
            gameObject.transform.localPosition = new Vector3(initialPosition.x, initialPosition.y);
        }
        public void RunShowAnimation()
        {
            if (showAnimation != null)
            {
                showAnimation();
            }
        }
        /// <summary>
        /// With no hide delegate, the panel is neither animated nor destroyed. Otherwise it is
        /// destroyed after AnimationBackTime, for example 200 ms for the base 0.2 s.
        /// </summary>
        public void RunHideAnimationAndDestroy()
        {
            if (hideAnimation == null)
            {
                return;
            }
            try{
                hideAnimation();
            }catch{

            }
			MyTimer.setTimeout (delegate {
				try{
				    Destroy();
				}catch{

				}
			}, (int)(this.AnimationBackTime * 1000));
        }
        /// <summary>
        /// Snaps a revealed panel straight to its final position, wherever the covered-panel
        /// animation left it.
        /// </summary>
        public void RestorePositionAndShow()
        {
            MySprite.Activate(GameObject);
			MySprite.setXY (GameObject, finalPosition);
        }
        public void SetParent(GameObject _parent)
        {
            parent = _parent;
        }
        void DefaultShowAnimation()
        {
            if (null == GameObject)
            {
                return;
            }
            LeanTween.moveLocalX(GameObject, finalPosition.x, AnimationTime).setEase(LeanTweenType.easeInOutQuad);
            LeanTween.moveLocalY(GameObject, finalPosition.y, AnimationTime).setEase(LeanTweenType.easeInOutQuad);
        }
        void DefaultHideAnimation()
        {
            if (null == GameObject)
            {
                return;
            }
            LeanTween.moveLocalX(GameObject, initialPosition.x, AnimationBackTime).setEase(LeanTweenType.easeInOutQuad);
            LeanTween.moveLocalY(GameObject, initialPosition.y, AnimationBackTime).setEase(LeanTweenType.easeInOutQuad);
        }
		void DefaultShowPrevPanelAnimation(UnityEngine.GameObject gameobject)
		{

		}
		void DefaultHidePrevPanelAnimation(UnityEngine.GameObject gameobject)
		{

		}
		void Destroy(){
			try{
				if (this.GameObject == null) {
					return;
				}
				var gameObjecToDestroy = this.GameObject;
				// Clearing the field first makes GameObject return null. Later animation callbacks
				// then return at their null checks, and a second Destroy call does nothing.
				gameObject = null;
				MyTimer.Defer (delegate {
					MySprite.Deactivate(gameObjecToDestroy);
					GameObject.Destroy(gameObjecToDestroy);
					// After the deferred destroy, memory is collected and unused assets unloaded
					// so the panel's resources are freed.
					System.GC.Collect();
					Resources.UnloadUnusedAssets();
				});
			}catch{
			
			}
		}
    }
}
