/*
 * Scene entry point that builds the LimboContext on Awake and starts it.
 */
using UnityEngine;
using CoreNS;
using strange.extensions.context.impl;

namespace CoreNS {
public class LimboStrange : ContextViewBase
{
    private void Awake()
    {
        context = new LimboContext(this, true);
        context.Start();
    }
}
}
