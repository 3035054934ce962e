/*
 * Run defers, through MyTimer.setTimeout with 1000 and false, loading the limbo configuration from
 * limboSession and passing it to sfsMediator.EnterLimbo. LimboContext binds this command once to
 * context start.
 */
using CoreNS;
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS {
public class EnterLimboCommand : RawCommand
{
    [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
    [Inject] public ILimboSession limboSession { get; set; }
    [Inject] public ISession session { get; set; }

    public override void Run()
    {
        MyTimer.setTimeout(delegate
        {
            var configLimbo = limboSession.LoadConfiguration();
            sfsMediator.EnterLimbo(configLimbo);
        }, 1000, false);
    }
}
}
