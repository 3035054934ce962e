/*
 * Root view of the transition scene. It creates and starts the context after a 500 timeout, and
 * exposes the progress view that the start command updates.
 */
using CoreNS;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using UnityEngine;

namespace CoreNS {
public class TransitionSceneStrange : ContextViewBase
{
  public TransitionUpdateView transitionUpdater;

  private void Start()
  {
    MyTimer.setTimeout(() =>
    {
      context = new TransitionSceneContext(this, true);
      context.Start();
    }, 500);
  }
}
}
