/*
 * Strange IoC context for the limbo scene. It adds its own view-to-mediator bindings and lets a
 * MiniSlotsContextLoader add services, mediators and commands, plus the coin panel mediators. On
 * start it runs EnterLimboCommand, and the first ON_GO_HOME event runs ExitLimboCommand.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.framework.api;
using strange.framework.impl;
using CoreNS;

namespace CoreNS {
public class LimboContext : MVCSContextBase
{
    /// <summary>
    /// Created in SetupLoaders and then used by MapServices, MapMediators and MapCommands, so it
    /// must be set before any of them runs or they dereference null.
    /// </summary>
    private MiniSlotsContextLoader miniSlotsContextLoader;

    public LimboContext()
    {
    }

    /// <summary>
    /// LimboStrange builds the context with this constructor, passing itself as the view and true
    /// for autoStartup.
    /// </summary>
    public LimboContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
    {
    }

    protected override void SetupLoaders()
    {
        miniSlotsContextLoader = new MiniSlotsContextLoader();
    }

    protected override void MapServices()
    {
        miniSlotsContextLoader.LoadServices(this);
    }

    protected override void MapMediators()
    {
        mediationBinder.Bind<PlayerInfoView>().To<PlayerInfoMediator>();
        mediationBinder.Bind<AvatarDisplayView>().To<AvatarDisplayMediator>();
        mediationBinder.Bind<LimboPlayerContainerView>().To<LimboPlayerContainerMediator>();
        mediationBinder.Bind<LimboVenueView>().To<LimboVenueMediator>();
        mediationBinder.Bind<LimboGamesModeView>().To<LimboGamesModeMediator>();
        mediationBinder.Bind<LimboTipView>().To<LimboTipMediator>();
        mediationBinder.Bind<LimboView>().To<LimboMediator>();
        mediationBinder.Bind<LimboRandomPlayerView>().To<LimboRandomPlayerMediator>();
        miniSlotsContextLoader.LoadMediators(this);
        // The mini slots open the chip shop here too.
        new CoinPanelContextLoader().LoadMediators(this);
    }

    protected override void MapCommands()
    {
        // Once() drops each binding after its first firing, so a second START or ON_GO_HOME does
        // not enter or exit limbo again.
        commandBinder.Bind(ContextEvent.START).To<EnterLimboCommand>().Once();
        commandBinder.Bind("ON_GO_HOME").To<ExitLimboCommand>().Once();
        miniSlotsContextLoader.LoadCommands(this);
    }
}
}
