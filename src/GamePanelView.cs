/*
 * Hands this view's game object to the panel loader as its base object when initialised.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class GamePanelView : View
    {
        [Inject]
        public IPanelLoader panelLoader { get; set; }
        
        public void Init()
        {
            panelLoader.SetBaseGameObject(gameObject);
        }
    }
}
