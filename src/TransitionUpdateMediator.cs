/*
 * Mediator that calls the progress view's Init on registration, which hides the progress bar.
 */
using strange.extensions.mediation.impl;

namespace CoreNS {
public class TransitionUpdateMediator : EventMediator
  {
    [Inject]
    public TransitionUpdateView view { get; set; }

    public override void OnRegister()
    {
      view.Init();
    }

    public override void OnRemove()
    {
    }
  }
}
