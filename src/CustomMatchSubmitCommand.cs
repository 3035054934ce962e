/*
 * Handles the form's submit event, whose data is the filled-in config definition. Online matches
 * save it and go to limbo with it; offline matches carry it to the custom players scene.
 */
namespace CoreNS
{
    public class CustomMatchSubmitCommand : RawCommand
    {
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public IMatchSessionConfigurator matchConfigurator { get; set; }

        [Inject]
        public ILimboSession limboSession { get; set; }

        [Inject]
        public IAnalyticsManager analyticsManager { get; set; }

        public override void Run()
        {
            IConfigDefinition configDefinition = (IConfigDefinition)evt.data;
            IMatch match = matchConfigurator.GetMatch();
			IConfigGame configGame = new GameConfigBase();

            if (match.IsOnline())
            {
				configGame.SetConfigDefinition (configDefinition);
				// Stored through SaveCustomConfiguration; the start command's form refresh reads a
				// configuration through LoadCustomConfiguration.
				limboSession.SaveCustomConfiguration(configGame);
				sceneController.GoToLimbo(configGame);
				analyticsManager.SendEvent("user_go_to_limbo_by_custom_match");
				DebugLimboConfig(configGame);
            }
            else
            {
                sceneController.GoToCustomPlayers(configDefinition);
            }   
        }

		private static void DebugLimboConfig(IConfigGame configGame)
		{
		}
    }
}
