/*
 * View subclass with no members of its own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class Screenshots : View
    {
    }
}
