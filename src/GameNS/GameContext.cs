/*
 * Strange context for the match scene. It registers MatchLogic and PieceController as singletons,
 * so every view, mediator and command that injects them shares one instance. It binds the piece
 * and player views to their mediators and maps the start and initial-status events, plus each
 * StateStore state, to a command.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using CoreNS;

namespace GameNS
{
	public class GameContext : GameContextBase {
		public GameContext () : base(){}
		public GameContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup) {}
		
		protected override void SetupLoaders()
		{
		}
		
		protected override void MapServices()
		{
			// Because this is a singleton, PieceController, the piece views and the player
			// mediators all read the same whitePlayerIndex and board state.
			injectionBinder.Bind<MatchLogic>().To<MatchLogic>().ToSingleton();
			injectionBinder.Bind<PieceController>().To<PieceController>().ToSingleton();
		}
		
		protected override void MapMediators()
		{
			// Each binding attaches the named mediator to every view of that type created in this
			// context, including piece sprites added at runtime.
			mediationBinder.Bind<PieceSpriteControllerView>().To<PieceSpriteControllerMediator>();
			mediationBinder.Bind<PieceSpriteView>().To<PieceSpriteMediator>();
			mediationBinder.Bind<ChessPlayerSpriteView>().To<CheckersPlayerSpriteMediator>();
			mediationBinder.Bind<ChessPlayerSpriteControllerView>().To<CheckersPlayerSpriteControllerMediator>();
		}
		
		override protected void MapCommands()
		{
			//comandos propios de la match que se corresponden con cada estado de la maquina de estados
			commandBinder.Bind("GAME_START_MATCH").To<GameStartMatchCommand>().Once();
			// Once() unbinds these two after their first dispatch, so the start and initial-status
			// commands run a single time per context.
			commandBinder.Bind("GAME_REQUEST_INITIAL_STATUS").To<GameRequestInitialStatusCommand>().Once();
			// The state bindings are not Once, so each time the state machine enters a state its
			// command runs again.
			commandBinder.Bind (StateStore.RAFFLE_SHOW).To<RaffleShowCommand>();		
			commandBinder.Bind (StateStore.USER_MOVES).To<UserMovesCommand>();
			commandBinder.Bind (StateStore.USER_SHOW_MOVE).To<UserShowMoveCommand>();
			commandBinder.Bind (StateStore.TURN_ANALYZE).To<TurnAnalyzeCommand>();
			commandBinder.Bind (StateStore.END).To<EndCommand>();
			commandBinder.Bind (StateStore.RESYNC).To<ResyncCommand>();
		}
	}
}
