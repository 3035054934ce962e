/*
 * Adds a press sound to a button. Init wraps the current click handler, and each click first runs
 * that handler and then plays onPressSound through the FX manager. When onPressSound is unset, it
 * plays the sound named "Button Press Sound" instead.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SoundButtonView : View {
			private UIEventListener.VoidDelegate previousCallback;
			public AudioClip onPressSound;

			[Inject]
			public IFXManager fxManager{ get; set; }

			public void Init(){
					// Only the handler present when Init runs is chained; ClearEvents drops it,
					// and after that a click only plays the sound.
					previousCallback = UIEventListener.Get(this.gameObject).onClick;
					UIEventListener.Get(this.gameObject).onClick = (GameObject go) => {
							DoOnPress(go);
					}; 
			}

			private void DoOnPress(GameObject target){
					if(previousCallback != null){
													previousCallback(target);
					}
					if(null != onPressSound){
							fxManager.Play(onPressSound,1,true);
					}else{
							fxManager.Play("Button Press Sound");
					}
					}

			public void ClearEvents(){
					previousCallback = null;

			}

	}
}
