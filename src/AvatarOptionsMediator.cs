using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class AvatarOptionsMediator : EventMediator
    {

        [Inject]
        public AvatarOptionsView view { get; set; }

        /// <summary>
        /// The options menu always starts hidden; the options button shows it.
        /// </summary>
        public override void OnRegister()
        {
            view.Hide();
            dispatcher.AddListener(CoreEvents.ON_OPTIONS, view.Show);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener(CoreEvents.ON_OPTIONS, view.Show);
        }
    }
}
