/*
 * View that registers itself with BlurManagerView during Init, which then shows or hides this
 * GameObject around blur, and starts hidden.
 */
using UnityEngine;
namespace CoreNS
{
	public class BlurColliderView : strange.extensions.mediation.impl.View
	{

		public BlurColliderView ()
		{
		}


		[Inject]
		public BlurManagerView blurManagerView{ get; set;}


		public void Init (){
			blurManagerView.SetBlurCollider(this);
			Hide();
		}


		public void Show ()
		{
			MySprite.Activate (gameObject);
		}


		public void Hide ()
		{
			MySprite.Deactivate (gameObject);
		}
	}
}
