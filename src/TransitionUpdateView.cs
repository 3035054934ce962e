/*
 * Shows loading progress for the wrapper handed over by the start command, polled on each physics
 * step.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
public class TransitionUpdateView : View
{
  private IAssetsBundleWrapper wrapper;

  [Inject]
	public SceneTransitionService sceneTransitionService { get; set; }

  public void Init()
  {
    sceneTransitionService.HideProgressBar();
  }

  public void UpdateAssetWrapper(IAssetsBundleWrapper wrapper) {
    this.wrapper = wrapper;
  }

  private void FixedUpdate()
  {
    // Only values strictly between 0.001 and 1 show and update the bar. For example, 0.5 updates
    // it, while 1 leaves it as last drawn.
    if (wrapper == null || wrapper.Progress() >= 1 || wrapper.Progress() <= .001f)
    {
      return;
    }
    sceneTransitionService.ShowProgressBar();
    sceneTransitionService.UpdateProgressBar(wrapper.Progress());
  }
}
}
