namespace CoreNS {
/// <summary>
/// aqui solo llegan los que salen del Home a fondos
/// las muñecas rotas salen del limbo en el mediator del limbo
/// </summary>
public class ExitLimboCommand : RawCommand
{
    [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
    [Inject] public ISceneController sceneController { get; set; }
    [Inject] public IAnalyticsManager analyticsManager { get; set; }

    /// <summary>
    /// Leaving the lobby this way sends the server exit first and then records the analytics event.
    /// </summary>
    public override void Run()
    {
        sfsMediator.ExitLimbo();
        analyticsManager.SendEvent("user_exit_limbo");
    }
}
}
