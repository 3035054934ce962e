/*
 * Starts loading the next scene's assets when the transition scene begins, and passes the loader's
 * wrapper to the transition view so it can draw progress. When loading calls back, unused assets
 * and garbage are released, and the switch to that same next scene follows.
 */
using System;
using CoreNS;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using strange.extensions.mediation.api;

namespace CoreNS {
public class OnStartTransitionSceneCommand : RawCommand
{
  [Inject]
	public ISceneController sceneController {get;set;}
  
  [Inject]
  public IAssetsLoaderResolver assetLoaderResolver {get; set;}

  public override void Run()
  {
    var sceneToLoad = sceneController.SceneChangeInfo.NextScene;
    var wrapper = assetLoaderResolver.Resolve(sceneToLoad, callback);
    var transitionView = ContextView.GetComponent<TransitionSceneStrange>();
    transitionView.transitionUpdater.UpdateAssetWrapper(wrapper);
	}


  private void callback()
  {
    Resources.UnloadUnusedAssets();
    GC.Collect();

    // The scene switch goes through MyTimer.Defer instead of running directly inside the loader's
    // callback.
    MyTimer.Defer(()=>{
      sceneController.ForceChangeScene(sceneController.SceneChangeInfo.NextScene);
    });
  }


}
}
