/*
 * Links the injected VipBonusView to the event dispatcher: registration initialises the view and
 * subscribes to VIP_BONUS_UPDATED, each event re-renders it, and removal unsubscribes.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
namespace CoreNS
{
    public class VipBonusMediator : EventMediator
    {
        public VipBonusMediator() : base()
        {

        }
        [Inject]public VipBonusView view{get;set;}

        public override void OnRegister(){
            view.Init();
            dispatcher.AddListener("VIP_BONUS_UPDATED",ForceRender);
        }

        public override void OnRemove(){
            dispatcher.RemoveListener("VIP_BONUS_UPDATED",ForceRender);
        }

        private void ForceRender(IEvent evt){
            // The event data must be a VipBonusDueSubsriptionResponse; any other payload type
            // makes this cast throw.
            VipBonusDueSubsriptionResponse response = (VipBonusDueSubsriptionResponse)evt.data;
            view.Render(response.vipBonus);
        }

    }

}
