/*
 * Prepares the custom players scene when its context starts. If custom players are disabled in the
 * application configuration, it applies the non-configurable offline player setup and launches the
 * offline match at once. Otherwise it caches the scene's player, VS and form field objects and
 * builds a form with one player-type field per player. It then simulates clicks on the
 * BotFormPlayer options and lays the elements out in a row that fits the current players mode.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
    public class CustomPlayerStartCommand : RawCommand
    {
        private const string FORM_FIELD_NAME = "FieldPlayer";
        private const string CUSTOM_PLAYER_NAME = "CustomPlayer";
        private const string VS_NAME = "VS";
        private const string FORM_NAME = "Form";

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public IMatchSessionConfigurator matchConfigurator { get; set; }

        [Inject]
        public IPlatformInfo platformInfo { get; set; }

        [Inject]
        public IMatchLauncher matchLauncher { get; set; }

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        private List<float> positions2Players;
        private List<float> positions3Players;
        private List<float> positions4Players;
        private List<float> positions2Couples;
        private List<float> positionsVS2Players;
        private List<float> positionsVS3Players;
        private List<float> positionsVS4Players;
        private List<float> positionsVS2Couples;

        private List<GameObject> customPlayers;
        private List<GameObject> customVS;
        private List<GameObject> formFields;

        public override void Run()
        {
            panelLoader.SetBaseGameObject(CustomPlayerContextView().panelLoaderGameObjectBase);

            if (appConfig.IsEnabledCustomPlayers())
            {
                LoadScene();
                return;
            }


            LaunchMatch();
        }
		
		private void LaunchMatch()
		{
			matchConfigurator.SetNoConfigurableOfflinePlayerConfig ();
			matchLauncher.Launch ((OfflineMatch)matchConfigurator.GetMatch ());
		}
		
        /// <summary>
        /// Order matters: Positionate reads both the object lists filled by CacheViews and the
        /// position tables filled by SetupElementsPosition, so both must run before it.
        /// </summary>
        private void LoadScene()
        {

			CacheViews ();
			SetUpForm();
            SetupElementsPosition();
            Positionate();
        }

        /// <summary>
        /// Needs active scene objects named CustomPlayer1 to 4, VS1 to 3 and FieldPlayer1 to 4.
        /// GameObject.Find returns null for missing or inactive objects, and reading .gameObject on
        /// that throws. Index 0 of each list holds object number 1.
        /// </summary>
        private void CacheViews()
        {
            customPlayers = new List<GameObject>();
            customVS = new List<GameObject>();
            formFields = new List<GameObject>();

            string name;
            GameObject obj;

            for (int number = 1; number <= 4; number++)
            {
                name = CUSTOM_PLAYER_NAME + number.ToString();
                obj = GameObject.Find(name).gameObject;
                customPlayers.Add(obj);
            }

            for (int number = 1; number <= 3; number++)
            {
                name = VS_NAME + number.ToString();
                obj = GameObject.Find(name).gameObject;
                customVS.Add(obj);
            }

            for (int number = 1; number <= 4; number++)
            {
                name = FORM_FIELD_NAME + number.ToString();
                obj = GameObject.Find(name).gameObject;
                formFields.Add(obj);
            }
        }

        /// <summary>
        /// Parks every cached player, VS marker and form field at x 5000, so elements the current
        /// mode does not place stay apart from the laid-out row.
        /// </summary>
        private void HideAllElements()
        {
            for (int number = 1; number <= 4; number++)
            {
                MySprite.setX(FindCustomPlayer(number), 5000);
            }

            for (int number = 1; number <= 3; number++)
            {
                MySprite.setX(FindVS(number), 5000);
            }

            for (int number = 1; number <= 4; number++)
            {
                MySprite.setX(FindFormField(number), 5000);
            }
        }

        /// <summary>
        /// Picks the position tables by players mode name, puts each player and its form field at
        /// the same x, and then places each VS marker. Example for Players3Mode: players 1 to 3 go
        /// to -318, 0 and 318, and VS1 and VS2 go to -160 and 160, while player 4, its field and
        /// VS3 stay parked at 5000.
        /// </summary>
        private void Positionate()
        {
            List<float> positions = null;
            List<float> positionsVS = null;

            HideAllElements();

            switch (matchConfigurator.GetMatch().PlayersMode.Name)
            {
                case "Players4Mode":
                    positions = positions4Players;
                    positionsVS = positionsVS4Players;
                    break;

                case "Players3Mode":
                    positions = positions3Players;
                    positionsVS = positionsVS3Players;
                    break;

                // CouplesMode places all four players, but not left to right: player 1 at -380, 2
                // at 150, 3 at -150 and 4 at 380, with one VS at 0.
                case "CouplesMode":
                    positions = positions2Couples;
                    positionsVS = positionsVS2Couples;
                    break;

                case "Players2Mode":
                    positions = positions2Players;
                    positionsVS = positionsVS2Players;
                    break;
            }

            for (int i = 1; i <= positions.Count; i++)
            {
                MySprite.setX(FindCustomPlayer(i), positions[i - 1]);
                MySprite.setX(FindFormField(i), positions[i - 1]);
            }

            for (int i = 1; i <= positionsVS.Count; i++)
            {
                MySprite.setX(FindVS(i), positionsVS[i - 1]);
            }
        }

        /// <summary>
        /// The definition holds two player fields unless there are three players (three fields) or
        /// four (four fields), so any other count keeps two. Bot clicks go to player 2 always, to 3
        /// for three players, and to 3 and 4 for four. The clicks are queued with MyTimer.Defer
        /// rather than run at once, and the form's Init is only called at the end of this method.
        /// </summary>
        private void SetUpForm()
        {
            IConfigDefinition definition = new ConfigDefinition();
            definition.AddField(CreatePlayerField()).AddField(CreatePlayerField());

            MyTimer.Defer(() =>
            {
                CustomPlayerContextView().BotFormPlayer2.SimulateClick();
            });

            int numberPlayers = matchConfigurator.GetMatch().PlayersMode.GetNumberPlayers();
            switch (numberPlayers)
            {
                case 3:
                    definition.AddField(CreatePlayerField());

                    MyTimer.Defer(() =>
                    {
                        CustomPlayerContextView().BotFormPlayer3.SimulateClick();
                    });
                    break;

                case 4:
                    definition.AddField(CreatePlayerField());
                    definition.AddField(CreatePlayerField());

                    MyTimer.Defer(() =>
                    {
                        CustomPlayerContextView().BotFormPlayer3.SimulateClick();
                        CustomPlayerContextView().BotFormPlayer4.SimulateClick();
                    });
                    break;
            }

            FindForm().Init(definition, false);
            FindForm().HideNonUsedWidgetsAndOptions();
        }

        private IConfigField CreatePlayerField()
        {
            IConfigField playerField = new PlayerTypeField();
            playerField.AddOption(new PlayerHumanOption()).AddOption(new PlayerCpuOption());

            return playerField;
        }

        /// <summary>
        /// Numbers are 1-based here and in FindVS and FindFormField, so number 1 reads index 0.
        /// They are valid only after CacheViews, from 1 to 4, or 1 to 3 for VS.
        /// </summary>
        private GameObject FindCustomPlayer(int number)
        {
            return customPlayers[number - 1];
        }

        private GameObject FindVS(int number)
        {
            return customVS[number - 1];
        }

        private GameObject FindFormField(int number)
        {
            return formFields[number - 1];
        }

        private FormView FindForm()
        {
            return GameObject.Find(FORM_NAME).GetComponent<FormView>();
        }

        /// <summary>
        /// Values are x coordinates. Each player table has one entry per player, and each
        /// plain-mode VS table has one fewer, while couples use four player slots and a single VS.
        /// </summary>
        private void SetupElementsPosition()
        {
            this.positions2Players = new List<float>() { -200f, 200f };
            this.positions3Players = new List<float>() { -318f, 0f, 318f };
            this.positions4Players = new List<float>() { -404f, -135f, 135f, 404f };
            this.positions2Couples = new List<float>() { -380f, 150f, -150f, 380f };
            this.positionsVS2Players = new List<float>() { 0f };
            this.positionsVS3Players = new List<float>() { -160f, 160f };
            this.positionsVS4Players = new List<float>() { -271f, 0f, 271f };
            this.positionsVS2Couples = new List<float>() { 0f };
        }

        private CustomPlayerStrange CustomPlayerContextView()
        {
            return ContextView.GetComponent<CustomPlayerStrange>();
        }
    }
}
