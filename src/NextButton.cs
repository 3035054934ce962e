/*
 * Binds the click of a child object called NextButton under a given parent, and on click calls a
 * method by name on one of the parent's components through reflection. Init must run before Show
 * or Hide, since it is the only place the button is looked up.
 */
using System;
using UnityEngine;

namespace CoreNS {
    public class NextButton {
        GameObject parent;
        GameObject button;
        string buttonName = "NextButton";
        string methodName;
        string className;
        public NextButton() { 
        }
        public void Init(GameObject _parent, string _methodName, string _className)
        {
            parent = _parent;
            methodName = _methodName;
            className = _className;
            button = parent.transform.Find(buttonName).gameObject;
            // Assigning replaces any click handler already set on this listener.
            UIEventListener.Get(button).onClick = OnClickNGUI;
        }
        void OnClickNGUI( GameObject go)
        {
            if (methodName != string.Empty)
            {
                // The component is found by its type name string; GetMethod finds only a public
                // method of that name, and Invoke with null passes no arguments, so the target
                // must take none.
                Type t = parent.GetComponent(className).GetType();
                System.Reflection.MethodInfo m = t.GetMethod(methodName);
                if (m != null)
                {
                    m.Invoke(parent.GetComponent(className), null);
                }
            }
        }
        public void Hide()
        {
            button.SetActive(false);
        }
        public void Show()
        {
            button.SetActive(true);
        }
    }
}
