/*
 * Static helpers for NGUI user-interface objects: most take a GameObject, or a component whose
 * gameObject they forward, and read or write its Transform in local space. SetVisible, Show and
 * Hide switch only the sprite renderer and the 2D colliders, while the Activate and Deactivate
 * families switch the whole GameObject through SetActive. setX, setY, setXY and setScaleXY apply a
 * value at once when time is negative (the default -1), and otherwise start an NGUI tween lasting
 * that many seconds. Tween callbacks are scheduled through MyTimer, and offset, completePosition
 * and SetUIRootAnchorX add up ancestor local positions to place objects against the panel edges.
 */
using UnityEngine;

namespace CoreNS
{
	public static class MySprite
	{
		private static Texture2D cursorTexture;
		private static Vector2 cursorPosition = new Vector2 (7f, 0);

		public static UIAtlas getAtlas (string atlasName)
		{
			return MyResources.Load<UIAtlas> (atlasName);
		}

		public static void Hide (GameObject gameObject)
		{
			SetVisible (gameObject, false);

		}

		public static void Show (GameObject gameObject)
		{
			SetVisible (gameObject, true);
		}

		/// <summary>
		/// Converts 0–255 channel values to Unity's 0–1 floats, so (255, 128, 0) gives (1, about
		/// 0.502, 0, 1), where the default alpha of 255 is fully opaque. The values are divided but
		/// not clamped.
		/// </summary>
		public static Color IntColor (int r, int g, int b, int a = 255)
		{
			return new Color (r / 255f, g / 255f, b / 255f, a / 255f);
		}

		/// <summary>
		/// Planar distance between the two objects' local x and y, with z ignored: positions (0,0)
		/// and (3,4) give 5. Local positions are relative to each object's parent, so the two
		/// positions are in a shared space only when both objects have the same parent.
		/// </summary>
		public static float GetDistance (GameObject go1, GameObject go2)
		{
			Vector3 pos1 = go1.transform.localPosition;
			float distance = Mathf.Sqrt (Mathf.Pow (pos1.x - go2.transform.localPosition.x, 2) + Mathf.Pow (go1.transform.localPosition.y - go2.transform.localPosition.y, 2));

			return distance;
		}

		public static float GetDistance (MonoBehaviour mo1, MonoBehaviour mo2)
		{
			return GetDistance (mo1.gameObject, mo2.gameObject);
		}
        
		/// <summary>
		/// Hides or shows the object without deactivating it, so its scripts and children keep
		/// running. A UI2DSprite is looked up only when no UISprite is present. The box and circle
		/// 2D colliders are switched too, which takes the object out of collider-based hit tests
		/// while it is hidden.
		/// </summary>
		public static void SetVisible (GameObject gameObject, bool value)
		{
			UISprite uiSprite = gameObject.GetComponent<UISprite> ();
			BoxCollider2D bc = gameObject.GetComponent<BoxCollider2D> ();
			CircleCollider2D cc = gameObject.GetComponent<CircleCollider2D> ();
            
            
			if (uiSprite != null) {
				uiSprite.enabled = value;
			}
			else {
				UI2DSprite ui2dSprite = gameObject.GetComponent<UI2DSprite> ();
				if (ui2dSprite != null) {
					ui2dSprite.enabled = value;
				}
			}
			if (bc != null) {
				bc.enabled = value;

			}
			if (cc != null) {
				cc.enabled = value;
			}
		}

		public static void SetActive (GameObject gameObject, bool visible)
		{
			// Unity's overloaded == also reports a destroyed object as null, so this call skips
			// both missing and destroyed objects.
			if (gameObject != null) {
				gameObject.SetActive (visible);
			}

		}

		/// <summary>
		/// When the button has no BoxCollider2D, one is added with its size taken from the widget,
		/// so a UIWidget must be on the same object. Otherwise the existing collider is re-enabled.
		/// In both cases the button is then put in its Normal state.
		/// </summary>
		public static void EnableButton (UIButton button)
		{
			BoxCollider2D bc = button.GetComponent<BoxCollider2D> ();
			if (null == bc) {
				AddBoxCollider (button.gameObject);
			}
			else {
				bc.enabled = true;
			}
			button.SetState (UIButtonColor.State.Normal, true);
		}

		/// <summary>
		/// The collider is disabled rather than removed, so a later EnableButton re-enables the
		/// same collider and keeps its size.
		/// </summary>
		public static void DisableButton (UIButton button)
		{
			BoxCollider2D bc = button.GetComponent<BoxCollider2D> ();
			if (null != bc) {
				bc.enabled = false;
			}
			button.SetState (UIButtonColor.State.Disabled, true);
		}

		public static void Activate (this GameObject gameObject)
		{
			if (gameObject != null) {
				gameObject.SetActive (true);
			}
		}

		/// <summary>
		/// activeSelf is the object's own flag, so this can return true while an inactive ancestor
		/// keeps the object out of the scene. The argument must not be null.
		/// </summary>
		public static bool IsActivate (this GameObject gameObject)
		{
			return gameObject.activeSelf;
		}

		public static bool IsActivate (this UISprite sprite)
		{
			return IsActivate (sprite.gameObject);
		}

		public static bool IsActivate (this UIWidget widget)
		{
			return IsActivate (widget.gameObject);
		}

		public static bool IsActivate (this UIButton button)
		{
			return IsActivate (button.gameObject);
		}

		public static bool IsActivate (this UILabel label)
		{
			return IsActivate (label.gameObject);
		}

		public static void Activate (this UISprite uiSprite)
		{
			if (uiSprite == null) {
				return;
			}
			Activate (uiSprite.gameObject);
		}

		public static void Activate (this UIWidget widget)
		{
			if (widget == null) {
				return;
			}
			Activate (widget.gameObject);
		}

		public static void Activate (this UILabel label)
		{
			if (label == null) {
				return;
			}
			Activate (label.gameObject);
		}

		public static void Activate (this strange.extensions.mediation.impl.View view)
		{
			Activate (view.gameObject);
		}

		/// <summary>
		/// Both the component and its gameObject are checked before switching, so a null or
		/// destroyed component is ignored.
		/// </summary>
		public static void Activate (this MonoBehaviour monoBehaviour)
		{
			if (monoBehaviour != null && monoBehaviour.gameObject != null) {
				monoBehaviour.gameObject.SetActive (true);
			}
		}

		public static void Activate (this ParticleSystem particleSystem){
			if (particleSystem != null) {
				Activate (particleSystem.gameObject);
			}
		}

		public static void Deactivate (this GameObject gameObject)
		{
			if (gameObject != null) {
				gameObject.SetActive (false);
			}
		}

		public static void Deactivate (this ParticleSystem particleSystem){
			if (particleSystem != null) {
				Deactivate (particleSystem.gameObject);
			}
		}

		public static void Deactivate (this UIWidget widget)
		{
			if (widget != null) {
				Deactivate (widget.gameObject);
			}
		}

		public static void Deactivate (this strange.extensions.mediation.impl.View view)
		{
			if (view != null) {
				Deactivate (view.gameObject);
			}
            
		}

		public static void Deactivate (this UILabel label)
		{
			if (label != null) {
				Deactivate (label.gameObject);
			}
		}

		public static void Deactivate (this MonoBehaviour monoBehaviour)
		{

			if (monoBehaviour != null && monoBehaviour.gameObject != null) {
				monoBehaviour.gameObject.SetActive (false);
			}
		}

		/// <summary>
		/// The panel must not be null, because its gameObject is read without a check.
		/// </summary>
		public static void Deactivate (this UIPanel uiPanel)
		{
			Deactivate (uiPanel.gameObject);
		}

		public static void Deactivate (this UISprite uiSprite)
		{
			Deactivate (uiSprite.gameObject);
		}

		public static void ToogleActive (GameObject gameObject)
		{
			if (gameObject != null) {
				gameObject.SetActive (!gameObject.activeSelf);
			}
		}

		public static void ToogleActive (UISprite uiSprite)
		{
			ToogleActive (uiSprite.gameObject);
		}


		public static bool GetActive (this GameObject gameObject)
		{
			// Returns false for a null or destroyed object instead of throwing.
			return (gameObject != null) && gameObject.activeSelf;
		}

		public static bool GetActive (this MonoBehaviour monoBehaviour)
		{
			return GetActive (monoBehaviour.gameObject);
		}

		/// <summary>
		/// Sets the pivot to Center on the UISprite if there is one, otherwise on any UIWidget. An
		/// object with neither is left unchanged.
		/// </summary>
		public static void Center (GameObject gameObject)
		{
			if (gameObject.GetComponent<UISprite> () != null) {
				gameObject.GetComponent<UISprite> ().pivot = UIWidget.Pivot.Center;
			}
			else if (gameObject.GetComponent<UIWidget> () != null) {
				gameObject.GetComponent<UIWidget> ().pivot = UIWidget.Pivot.Center;
			}
		}

		/// <summary>
		/// A negative time (the default -1) moves x at once and keeps y and z. A time of zero or
		/// more starts a position tween through setXY, passing the current y.
		/// </summary>
		public static void setX (this GameObject gameObject, float value, float time = -1)
		{
			if (time < 0) {
				gameObject.transform.localPosition = new Vector3 (value, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
			}
			else {
				setXY (gameObject, value, gameObject.transform.localPosition.y, time);
			}
		}

		public static void setX (this MonoBehaviour monoBehaviour, float value, float time = -1)
		{
			setX (monoBehaviour.gameObject, value, time);
		}

		public static float getX (this GameObject gameObject)
		{
			return gameObject.transform.localPosition.x;
		}

		public static float getX (this MonoBehaviour monoBehaviour)
		{
			return getX (monoBehaviour.gameObject);
		}

		public static float getZ (GameObject gameObject)
		{
			return gameObject.transform.localPosition.z;
		}

		public static void setZ (GameObject gameObject, float value, float time = -1)
		{
			gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, value);
		}

		public static void setY (this GameObject gameObject, float value, float time = -1)
		{
			if (time < 0) {
				gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x, value, gameObject.transform.localPosition.z);
			}
			else {
				setXY (gameObject, gameObject.transform.localPosition.x, value, time);
			}
		}

		public static float getY (this GameObject gameObject)
		{
			return gameObject.transform.localPosition.y;
		}

		public static void setY (this MonoBehaviour monoBehaviour, float value, float time = -1)
		{
			if (monoBehaviour == null) {
				return;
			}
			setY (monoBehaviour.gameObject, value, time);
		}

		public static float getY (this MonoBehaviour monoBehaviour)
		{
			if (monoBehaviour == null) {
				return 0;
			}
			return getY (monoBehaviour.gameObject);
		}


		public static float getRot (MonoBehaviour monoBehaviour)
		{
			return getRot (monoBehaviour.gameObject);
		}

		public static float getRot (GameObject gameObject)
		{
			return gameObject.transform.localRotation.z;
		}

		public static void setXY (this MonoBehaviour monoBehaviour, float x, float y, float time = -1)
		{
			setXY (monoBehaviour.gameObject, x, y, time);
		}

		/// <summary>
		/// z always comes from the current local position, so only x and y change. With time 0.5, a
		/// TweenPosition moves the object to (x, y) over half a second.
		/// </summary>
		public static void setXY (this GameObject gameObject, float x, float y, float time = -1)
		{
			Vector3 xy = new Vector3 (x, y, gameObject.transform.localPosition.z);
			if (time < 0) {
				gameObject.transform.localPosition = xy;
			}
			else {
				TweenPosition tp = gameObject.GetComponent<TweenPosition> ();
				if (tp != null && tp.enabled) {
				}
				TweenPosition.Begin (gameObject, time, xy);
			}
		}

		public static TweenPosition TweenXY (this GameObject gameObject, float x, float y, float time)
		{
			return TweenXY (gameObject, x, y, time, null);
		}

		public static TweenPosition TweenXY (this GameObject gameObject, float x, float y, float time, EventDelegate.Callback onFinished)
		{
			return TweenXY (gameObject, x, y, time, onFinished, UITweener.Method.Linear);
		}

		/// <summary>
		/// The callback is not hooked to the tween's own finish event. MyTimer fires it after time
		/// × 1000 milliseconds, cast down to a whole number, so 0.3333 seconds gives 333 ms.
		/// Because setTimeout is called as non-persistent, MyTimer.ClearScene drops a pending
		/// callback.
		/// </summary>
		public static TweenPosition TweenXY (this GameObject gameObject, float x, float y, float time, EventDelegate.Callback onFinished, UITweener.Method animationMethod)
		{
			Vector3 vNew = new Vector3 (x, y, gameObject.transform.localPosition.z);
			TweenPosition tp = TweenPosition.Begin (gameObject, time, vNew);
			if (onFinished != null) {
				if (onFinished != null) {
					MyTimer.setTimeout (delegate {
						onFinished ();
					}, (int)(time * 1000));                                                 
				}
			}
            
			// The easing curve is set on the tweener that Begin returns; the shorter overloads
			// pass Linear.
			tp.method = animationMethod;
            
			return tp;
		}

		public static TweenAlpha TweenAlphaAni (GameObject gameObject, float alpha, float time)
		{
			return TweenAlphaAni (gameObject, alpha, time, null);
		}

		public static TweenAlpha TweenAlphaAni (GameObject gameObject, float alpha, float time, EventDelegate.Callback onFinished)
		{

			// As in TweenXY, onFinished is timed by MyTimer for time seconds rather than by the
			// tween itself.
			TweenAlpha ta = TweenAlpha.Begin (gameObject, time, alpha, 0f);
			if (onFinished != null) {
				if (onFinished != null) {
					MyTimer.setTimeout (delegate {
						onFinished ();
					}, (int)(time * 1000));                                                 
				}
			}
            
			return ta;
		}

		public static Vector2 getXY (this GameObject gameObject)
		{
			return new Vector2 (getX (gameObject), getY (gameObject));
		}

		public static Vector2 getXY (this UISprite uiSprite)
		{
			return getXY (uiSprite.gameObject);
		}

		public static void setXY (this GameObject gameObject, Vector2 V)
		{
			gameObject.transform.localPosition = new Vector3 (V.x, V.y, gameObject.transform.localPosition.z);
		}

		public static void setXY (this strange.extensions.mediation.impl.View view, Vector2 V)
		{
			setXY (view.gameObject, V);
		}

		public static void setPosition (GameObject gameObject, float x, float y, float z)
		{
			gameObject.transform.localPosition = new Vector3 (x, y, z);
		}

		public static void setScaleX (GameObject gameObject, float value)
		{
			gameObject.transform.localScale = new Vector3 (value, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		}

		public static float getScaleX (GameObject gameObject)
		{
			return gameObject.transform.localScale.x;
		}

		public static void setScaleY (GameObject gameObject, float value)
		{
			gameObject.transform.localScale = new Vector3 (gameObject.transform.localScale.x, value, gameObject.transform.localScale.z);
		}

		public static float getScaleY (GameObject gameObject)
		{
			return gameObject.transform.localScale.y;
		}

		/// <summary>
		/// Keeps the z scale. A negative time sets the scale at once; otherwise TweenScale animates
		/// toward (x, y) over time seconds.
		/// </summary>
		public static void setScaleXY (this GameObject gameObject, float x, float y, float time = -1)
		{
			Vector3 xy = new Vector3 (x, y, gameObject.transform.localScale.z);
			if (time < 0) {
				gameObject.transform.localScale = xy;
			}
			else {
				TweenScale.Begin (gameObject, time, xy);
			}
		}

		public static void setScaleXY (this UIWidget widget, float x, float y, float time = -1)
		{
			setScaleXY (widget.gameObject, x, y, time);
		}

		/// <summary>
		/// Resets the z scale to 1 and the z position to 0, and leaves the x and y of both
		/// unchanged.
		/// </summary>
		public static void SetUpZ (GameObject gameObject)
		{
			gameObject.transform.localScale = new Vector3 (gameObject.transform.localScale.x, gameObject.transform.localScale.y, 1f);
			gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 0f);
		}

		/// <summary>
		/// rot is in degrees about the z axis; the x and y rotations are reset to 0.
		/// </summary>
		public static void setRotation (GameObject gameObject, float rot)
		{
			gameObject.transform.localRotation = Quaternion.Euler (0, 0, rot);
		}

		public static void setRotation (MonoBehaviour monoBehaviour, float rot)
		{
			setRotation (monoBehaviour.gameObject, rot);
		}

		/// <summary>
		/// Same conversion as IntColor but with no alpha argument; the Color constructor used here
		/// leaves alpha at 1.
		/// </summary>
		public static Color Color (int r, int g, int b)
		{
			float rf = r;
			float gf = g;
			float bf = b;
			return new Color (rf / 255f, gf / 255f, bf / 255f);
		}

		public static void colorSprite (this GameObject gameObject, Color color)
		{
			gameObject.GetComponent<UISprite> ().color = color;
		}

		public static void colorSprite (this UILabel obj, Color color)
		{
			obj.color = color;
		}

		public static void colorSprite (this UISprite obj, Color color)
		{
			obj.color = color;
		}

		/// <summary>
		/// With usingIntegers the channels are read as 0–255, so (255, 128, 0, true) becomes (1,
		/// about 0.502, 0); without it they are taken as 0–1. The object must carry a UISprite.
		/// </summary>
		public static void colorSprite (this GameObject gameObject, float r, float g, float b, bool usingIntegers = false)
		{
			if (usingIntegers) {
				r /= 255;
				g /= 255;
				b /= 255;
			}

			gameObject.GetComponent<UISprite> ().color = new Color (r, g, b);
		}


		public static void colorSpriteGrey (GameObject gameObject)
		{
			colorSprite (gameObject, 0.5f, 0.5f, 0.5f);
		}

		public static void colorSpriteWhite (GameObject gameObject)
		{
			colorSprite (gameObject, 1f, 1f, 1f);
		}

		/// <summary>
		/// A new GameObject starts at the world origin, and assigning transform.parent keeps that
		/// world position. That is why newUISprite resets localPosition afterwards.
		/// </summary>
		public static GameObject newGameObject (string name, GameObject parent)
		{
			GameObject gameObject = new GameObject (name);
			gameObject.transform.parent = parent.transform;
			return gameObject;
		}

		public static GameObject newUISprite (string name, GameObject parent, UIAtlas atlas, string spriteName, int depth)
		{
			GameObject gameObject = newGameObject (name, parent);

			// The layer is copied from the parent so that layer-based camera culling treats the
			// sprite the same way as its parent.
			gameObject.layer = parent.layer;
			gameObject.AddComponent<UISprite> ();
			UISprite uiSprite = gameObject.GetComponent<UISprite> ();
			uiSprite.atlas = atlas;
			uiSprite.depth = depth;
			uiSprite.spriteName = spriteName;
			// MakePixelPerfect sizes the widget to its sprite's native pixel dimensions, so the
			// atlas and spriteName must be set before it runs.
			uiSprite.MakePixelPerfect ();
			uiSprite.pivot = UIWidget.Pivot.TopLeft;
			// Places the sprite at the parent's origin; with the TopLeft pivot set above, the
			// sprite extends right and down from that point.
			gameObject.transform.localPosition = new Vector3 (0, 0, 0); 
			return gameObject;
		}

		public static void SetSpriteName (GameObject gameObject, string spriteName)
		{
			if (null != gameObject.GetComponent<UISprite> ()) {
				SetSpriteName (gameObject.GetComponent<UISprite> (), spriteName);
			}
		}

		public static void SetSpriteName (UISprite uiSprite, string spriteName)
		{
			uiSprite.spriteName = spriteName;
		}

		public static void SetName (GameObject gameObject, string name)
		{
			gameObject.name = name;
		}

		public static void SetParent (GameObject gameObject, GameObject parent)
		{
			gameObject.transform.parent = parent.transform;
		}

		public static BoxCollider2D AddBoxCollider (GameObject gameObject)
		{
			BoxCollider2D bc = gameObject.AddComponent<BoxCollider2D> ();
			// The size comes from the UIWidget on the same object, which must exist. The collider
			// keeps its default offset, so it is centered on the object's local origin.
			bc.size = new Vector2 (gameObject.GetComponent<UIWidget> ().width, gameObject.GetComponent<UIWidget> ().height);
			return bc;
		}

		/// <summary>
		/// Adds the local positions of every ancestor, but not of go itself, and ignores scale and
		/// rotation. With a parent at (10, 5) under a root at (100, 0), the result is (110, 5).
		/// With leftBottomCorner it also adds half the normalized panel width and half the
		/// normalized root panel height.
		/// </summary>
		public static Vector2 offset (GameObject go, bool leftBottomCorner = false)
		{
			float ox = 0;
			float oy = 0;
            

			while (go.transform.parent != null) {
				go = go.transform.parent.gameObject;
				ox += go.transform.localPosition.x;
				oy += go.transform.localPosition.y;
			}

			if (leftBottomCorner) {
				ox += MyInput.NormalizePosition (MyInput.UIPanelWidth ()) / 2;
				oy += MyInput.NormalizePosition (ElementsProviderBase.GetInstance ().GetUIRootComponent<UIPanel> ().height) / 2;
			}
            
			Vector2 offset = new Vector2 (ox, oy);
			return offset;
		}

		/// <summary>
		/// Ancestor offset plus the object's own local position. Continuing the example in offset,
		/// go at (2, 3) gives (112, 8).
		/// </summary>
		public static Vector2 completePosition (GameObject go)
		{
			Vector2 offset = MySprite.offset (go, false);
			offset.x += go.transform.localPosition.x;
			offset.y += go.transform.localPosition.y;
			return offset;
		}

		/// <summary>
		/// Chooses a local x so that the summed x of go and its ancestors lies x units inside the
		/// right or left edge, taking the edges at plus and minus half the normalized panel width
		/// W. With W = 1024, ancestors at 100 and x = 50, isRight gives 512 − 50 − 100 = 362, a sum
		/// of 462. Otherwise it gives 50 − 100 − 512 = −562, a sum of −462.
		/// </summary>
		public static void SetUIRootAnchorX (GameObject go, float x, bool isRight)
		{  
			Vector3 v = go.transform.localPosition;
			if (isRight) {
				v.x = (MyInput.NormalizePosition (MyInput.UIPanelWidth ()) / 2 - x) - MySprite.offset (go, false).x;
			}
			else {
				v.x = x - MySprite.offset (go, false).x - MyInput.NormalizePosition (MyInput.UIPanelWidth ()) / 2;
			}
			go.transform.localPosition = v;
		}

		public static float GetScreenWidth ()
		{
			float half = MyInput.HalfDistanceTo4_3 ();
			return MyInput.NormalizePosition (MyInput.UIPanelWidth ());
		}

		public static void InitHand ()
		{
		}
        
		public static void SetLayer (GameObject go, int layer)
		{
			if (null == go) {
				return;
			}
			LayerHelper.SetLayerRecursively (go, layer);
		}

		public static void showHand ()
		{
		}

		public static void hideHand ()
		{
		}

		/// <summary>
		/// NGUITools.BringForward raises the depth of the object's widgets so that they draw in
		/// front.
		/// </summary>
		public static void SetMaxZIndex (GameObject go)
		{
			NGUITools.BringForward (go);
		}

		private static void NullFunction ()
		{            
		}
	}
}
