/*
 * Runs when the custom match scene's context starts. It hands the panel loader the scene's base
 * object. It shows the match form when the application configuration has settings to configure,
 * and otherwise skips the form. Without the form, an online match saves a configuration built from
 * the default definition and goes to limbo, and an offline match stores the definition and goes to
 * the custom players scene.
 */
using UnityEngine;

namespace CoreNS
{
    public class CustomMatchStartCommand : RawCommand
    {
        // Injected access
        [Inject]
        public ApplicationConfiguration appConfiguration { get; set; }

        [Inject]
        public IMatchSessionConfigurator matchConfigurator { get; set; }

        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public ILimboSession limboSession { get; set; }

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        private const string FORM_NAME = "Form";

        public override void Run()
        {
            panelLoader.SetBaseGameObject(CustomMatchContextView().panelLoaderGameObjectBase);

            if (appConfiguration.HasMatchSettingsToConfig())
            {
                BindForm();
            }
            else
            {
                ChangeScene();
            }
        }

        private void ChangeScene()
        {
            IMatch match = matchConfigurator.GetMatch();
            bool isOffline = match.IsOffline();

            if (isOffline)
            {
                ChangeOfflineScene();
                return;
            }

            ChangeOnlineScene();
        }

        private void ChangeOnlineScene()
        {
            IConfigGame config = new GameConfigBase();
            config.SetConfigDefinition(appConfiguration.GetDefinition());

            limboSession.SaveConfiguration(config);
            sceneController.GoToLimbo();
        }

        private void ChangeOfflineScene()
        {
            matchConfigurator.SetMatchConfig(appConfiguration.GetDefinition());
            sceneController.GoToCustomPlayers();
        }

        private void BindForm()
        {
            IMatch match = matchConfigurator.GetMatch();

            if (match.IsOnline())
            {
                // Online forms are first filled from the application's default definition; in this
                // method the second argument is true only on this online path.
                FindForm().Init(appConfiguration.GetDefinition(), true);

                // After a delay of 25 through MyTimer, the form is refreshed from the last saved
                // custom configuration. If that throws, the form is initialised with the defaults
                // again, so a broken saved configuration falls back to the defaults.
                MyTimer.setTimeout(() =>
                {
                    try
                    {
                        RefreshFormWithLastFormConfiguration();
                    }
                    catch
                    {
                        FindForm().Init(appConfiguration.GetDefinition(), true);
                    }
                }, 25);
                return;
            }

            FindForm().Init(appConfiguration.GetDefinition(), false);
        }

        private void RefreshFormWithLastFormConfiguration()
        {
            IConfigGame lastConfig = limboSession.LoadCustomConfiguration();

            // With no saved custom configuration, the form keeps the defaults BindForm already
            // set.
            if (lastConfig == null)
            {
                return;
            }

            lastConfig.GetDefinition().GetFields().ForEach((IConfigField field) =>
            {
                field.GetOptions().ForEach((option) =>
                {
                });
            });

            FindForm().Refresh(lastConfig.GetDefinition());
        }

        /// <summary>
        /// Looked up by name on every call, so a GameObject named Form carrying a FormView must
        /// exist when the form is used.
        /// </summary>
        private FormView FindForm()
        {
            return GameObject.Find(FORM_NAME).GetComponent<FormView>();
        }

        private CustomMatchStrange CustomMatchContextView()
        {
            return ContextView.GetComponent<CustomMatchStrange>();
        }
    }
}
