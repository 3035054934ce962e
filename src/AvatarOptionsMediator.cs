using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class AvatarOptionsMediator : EventMediator
    {

        [Inject]
        public AvatarOptionsView view { get; set; }

        /// <summary>
        /// The options menu always starts hidden.
        /// </summary>
        public override void OnRegister()
        {
            view.Hide();
        }

        public override void OnRemove()
        {
        }
    }
}
