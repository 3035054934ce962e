using System;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.framework.api;
using strange.extensions.injector.api;

namespace CoreNS
{
    public abstract class GameContextBase : MVCSContextBase 
    {
        VipPanelContextLoader vipPanelContextLoader;

        #region Constructor
        public GameContextBase():base()
        {
#if UNITY_EDITOR && UNITY_ASSERTIONS
            Debug.Log(@"/!\ Context WARNING /!\ This context only fires its start-up methods when its View (or SIGNAL_CONTEXT_READY) has fired and ContextView raises ITEM_ADD event. Use unityContext.AddContext(context) to enable startup");
#endif
            // empty constructor here
        }

        public GameContextBase(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
        {
            // empty constructor here
        }
        #endregion

        protected override void mapBindings()
        {
            vipPanelContextLoader = new VipPanelContextLoader();

            LoadMandatoryGameServices();
            LoadMandatoryGameViews();
            LoadMandatoryGameCommands();

            SetupLoaders();
            MapServices();
            MapMediators();
            MapCommands();

            ValidateGameFlowCommands();
        }

        private void LoadMandatoryGameServices()
        {
            injectionBinder.Bind<IMatchStatusHandle>().To<GameNS.MatchStatusHandle>().ToSingleton();
            injectionBinder.Bind<IMatchFinisher>().To<MatchFinisher>().ToSingleton();
            injectionBinder.Bind<ITurnTimeManager>().To<TurnTimeManager>().ToSingleton();
            injectionBinder.Bind<IPreMatchEnvironment>().To<PreMatchEnvironment>().ToSingleton();
            injectionBinder.Bind<IDrawManager>().To<DrawManager>().ToSingleton();
            injectionBinder.Bind<IOptionalActionHandle>().To<GameNS.OptionalActionHandle>().ToSingleton();
            injectionBinder.Bind<IConnectionChecker>().To<ConnectionChecker>().ToSingleton();
            injectionBinder.Bind<IPhraseAnswerMachine>().To<PhraseAnswerMachine>().ToSingleton();

            vipPanelContextLoader.LoadServices(this);
        }

        private void LoadMandatoryGameViews()
        {
            mediationBinder.Bind<AtlasStorageView>().To<AtlasStorageMediator>();
            mediationBinder.Bind<DebugResyncView>().To<DebugResyncMediator>();
            mediationBinder.Bind<SceneTransitionView>().To<SceneTransitionMediator>();
            mediationBinder.Bind<MatchSummaryView>().To<MatchSummaryMediator>();
            mediationBinder.Bind<PlayerSummaryView>().To<PlayerSummaryMediator>();
            mediationBinder.Bind<TopBarMatchSummaryView>().To<TopBarMatchSummaryMediator>();
            mediationBinder.Bind<MatchSummaryRibbonView>().To<MatchSummaryRibbonMediator>();
            mediationBinder.Bind<MatchSummaryResultView>().To<MatchSummaryResultMediator>();
            mediationBinder.Bind<LevelUpSummaryView>().To<LevelUpSummaryMediator>();
            mediationBinder.Bind<PlayerSummaryInfoView>().To<PlayerSummaryInfoMediator>();
            mediationBinder.Bind<RankingMatchSummaryInfoView>().To<RankingMatchSummaryInfoMediator>();
            mediationBinder.Bind<RankingRowMatchSummaryInfoView>().To<RankingRowMatchSummaryInfoMediator>();
            mediationBinder.Bind<GamePanelView>().To<GamePanelMediator>();
            mediationBinder.Bind<OptionsGameLayerView>().To<OptionsGameLayerMediator>();
            mediationBinder.Bind<OptionsGameButtonView>().To<NullMediator>();
            mediationBinder.Bind<ChatGameLayerView>().To<ChatGameLayerMediator>();
            mediationBinder.Bind<ChatGameButtonView>().To<NullMediator>();
            mediationBinder.Bind<ChatGameLayerRowView>().To<NullMediator>();
            mediationBinder.Bind<PositionsInMatchOfflineView>().To<PositionsInMatchOfflineMediator>();
            mediationBinder.Bind<ConnectionCheckerView>().To<ConnectionCheckerMediator>();
            mediationBinder.Bind<DailyPointsReachedView>().To<DailyPointsReachedMediator>();
            mediationBinder.Bind<GamePlayerOptionsView>().To<GamePlayerOptionsMediator>();
            mediationBinder.Bind<GameSpriteView>().To<GameSpriteMediator>();
            mediationBinder.Bind<FacebookShareButtonView>().To<FacebookShareButtonMediator>();

            vipPanelContextLoader.LoadMediators(this);
        }

        private void LoadMandatoryGameCommands()
        {
            IEventGenerator eventGenerator = new EventGenerator();

            commandBinder.Bind(ContextEvent.START).To<StartMatchCommand>().To<CheckSfsVariablesCommand>().InSequence().Once();
            commandBinder.Bind("GAME_START_RESYNCRONIZE").To<MatchHandleResyncronizeCommand>().Once();
            commandBinder.Bind("GAME_COMUNICATE_FINISH_MATCH").To<UpdateSessionPlayerWhenFinishMatchCommand>().To<CommunicateMatchResultToServerCommand>().InParallel().Once();
            commandBinder.Bind("GAME_COMUNICATE_QUIT_MATCH").To<CommunicateQuitToServerCommand>().Once();

            commandBinder.Bind("GUEST_TRIED_TO_CHAT").To<GuestTriedToChatCommand>().Once();
            commandBinder.Bind("ACTION_ADDED_TO_BUFFER").To<OnActionAddedToBufferCommand>();
            commandBinder.Bind("GAME_PROCESS_MATCHSTATUS_ON_NEW_ROUND").To<ProcessMatchStatusOnNewRoundCommand>();


            commandBinder.Bind("PROPOSE_MATCH_DRAW").To<DrawProposeCommand>();
            commandBinder.Bind("PROPOSE_N_MATCH_DRAW").To<DrawNpcProposeCommand>();
            commandBinder.Bind("ACCEPT_MATCH_DRAW").To<DrawAcceptCommand>();
            commandBinder.Bind("REJECT_MATCH_DRAW").To<DrawRejectCommand>();

            commandBinder.Bind("ON_OBJECT_MESSAGE").To<OnOptionalActionCommand>();

            commandBinder.Bind("GAME_PLAYER_ACTIVE_AGAIN").To<PlayerActiveAgainCommand>();
            commandBinder.Bind("POST_PROCESS_RESYNCRONIZE").To<OnPostProcessResyncronizeCommand>();

            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("G")).To<OnGameActionCommad>();
            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("H")).To<OnServerGameActionCommand>();
            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("T")).To<OnLostActionsCommad>();
            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("MS")).To<OnRequestMatchStatusCommad>();
            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("Dpx")).To<OnPlayerProposeDrawCommad>();
            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("Drx")).To<OnPlayerRejectDrawCommad>();
            commandBinder.Bind(eventGenerator.GenerateExtensionEvent("Mfdx")).To<OnServerFinishMatchWithDrawCommand>();


            commandBinder.Bind(eventGenerator.GenerateEventFromOptionalAction<MatchRelationshipUpdated>()).To<OnMatchRelationshipUpdateCommand>();


            commandBinder.Bind("CONNECTION_CHECKER_REQUEST").To<OnGameRequestConnectionStatusCommand>();
            commandBinder.Bind("CHAT_MATCH_MESSAGE_RECEIVED").To<OnMatchChatReceivedCommand>();

            vipPanelContextLoader.LoadCommands(this);
        }

        private void ValidateGameFlowCommands()
        {
            if (commandBinder.GetBinding("GAME_START_MATCH") == null)
            {
                throw new Exception("[GameContext] You have to Bind 'GameFlowEvents.GAME_START_MATCH' to Command");
            }

            if (commandBinder.GetBinding("GAME_REQUEST_INITIAL_STATUS") == null)
            {
                throw new Exception("[GameContext] You have to Bind 'GameFlowEvents.GAME_REQUEST_INITIAL_STATUS' to Command");
            }
        }
    }
}
