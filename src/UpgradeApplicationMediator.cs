/*
 * Plain mediator that runs the upgrade view's Init when it registers with the context.
 */
using strange.extensions.mediation.impl;

namespace CoreNS {
public class UpgradeApplicationMediator : Mediator
  {
    [Inject]
    public UpgradeApplicationView view { get; set; }

    public override void OnRegister()
    {
      view.Init();
    }

    public override void OnRemove()
    {
    }
  }
}
