/*
 * Adjusts a UI object for matches that are not online, using flags and values set in the
 * inspector. In such a match it either deactivates the object or moves it to the configured X
 * and/or Y. Online matches leave it untouched. Init reads the match manager's current match, so a
 * match must exist when it runs.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class PositionsInMatchOfflineView : View
    {
        public bool hideOffline;
        public bool editXOffline;
        public bool editYOffline;

        public float xOffline;
        public float yOffline;

        [Inject]
        public IMatchManager matchManager{ get; set; }

        public void Init()
        {
            if (!matchManager.Match.IsOnline())
            {
                // hideOffline takes priority: when it is set, the position flags and values are
                // ignored.
                if (hideOffline)
                {
                    MySprite.Deactivate(gameObject);
                }
                else
                {
                    // X and Y are applied independently. For example, setting only editXOffline
                    // moves the object to xOffline and keeps its Y.
                    if(editXOffline){
                        MySprite.setX (gameObject, xOffline);
                    }

                    if(editYOffline){
                        MySprite.setY (gameObject, yOffline);
                    }
                }
            }
        }
    }
}
