using strange.extensions.command.impl;

namespace CoreNS
{
    public class OnLoginSceneStartCommand : RawCommand
    {
        [Inject] public IPlatformInfo platformInfo { get; set; }
        [Inject] public SceneTransitionService sceneTransitionService { get; set; }

        public override void Run()
        {
            // Only the Facebook iframe build needs this.
            if (!this.platformInfo.IsFacebookIframe()) return;
            
            // When a player suddenly open logon scene trough IFRAME (F5).
            this.sceneTransitionService.ClosePosition();
            
            // This is by design
            MyTimer.Defer(delegate
            {
                this.sceneTransitionService.ClosePosition();
            });
        }
    }
}
