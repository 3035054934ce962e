// Test helper: a chess match reached as the user reaches it, played through the piece views.
using System.Collections.Generic;
using System.Linq;
using CoreNS;
using GameNS;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	sealed class ChessMatch
	{
		readonly GameRun run;
		public readonly MatchLogic Logic;
		public readonly ITurnManager Turns;
		readonly IStateMachine states;
		public readonly PieceSpriteControllerView Board;
		public readonly IActionProvider Actions;
		public readonly List<string> Shown = new List<string>();
		public bool Ended;
		public ChessPlayer Winner;
		public bool Finished;

		/// <summary>
		/// Home, then an offline match through the forms' own views: CustomMatch in time mode 3_1,
		/// CustomPlayers human against the computer (seat 2's CPU option, clicked by the scene's
		/// start) or human against human.
		/// </summary>
		public static ChessMatch Offline(GameRun run, bool againstComputer)
		{
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			run.View<HomeView>("HomeStrange/HomeView").GoToCustomMatchOffline();
			run.StepToScene(SceneController.CUSTOM_MATCH_SCENE_NAME);
			run.View<FormOptionView>("CustomMatchStrange/Form/Time/Time3_1").OnClickNGUI(null);
			run.View<FormSubmitView>("CustomMatchStrange/Form/Submit").Submit();
			run.StepToScene(SceneController.CUSTOM_PLAYERS_SCENE_NAME);
			run.Step(2);
			if (!againstComputer)
				run.View<FormOptionView>("CustomPlayerStrange/Form/FieldPlayer2/Human").OnClickNGUI(null);
			run.View<FormSubmitView>("CustomPlayerStrange/Form/Submit").Submit();
			run.StepToScene(SceneController.MATCH_SCENE_NAME);
			return new ChessMatch(run);
		}

		public ChessMatch(GameRun run)
		{
			this.run = run;
			MVCSContext context = run.Context<GameStrange>();
			Logic = context.injectionBinder.GetInstance<MatchLogic>();
			Turns = context.injectionBinder.GetInstance<ITurnManager>();
			states = context.injectionBinder.GetInstance<IStateMachine>();
			Actions = context.injectionBinder.GetInstance<IActionProvider>();
			Board = GameObject.Find("Board").GetComponent<PieceSpriteControllerView>();
			IEventDispatcher dispatcher = run.Dispatcher<GameStrange>();
			dispatcher.AddListener("MOVE_PIECE", (IEvent e) => Shown.Add(((ChessMove)e.data).piece.player.Username + " " + Square(((ChessMove)e.data).piece)));
			dispatcher.AddListener(StateStore.END, (IEvent e) => { Ended = true; Winner = (ChessPlayer)e.data; });
			dispatcher.AddListener("GAME_COMUNICATE_FINISH_MATCH", (IEvent e) => Finished = true);
		}

		public bool HumanToMove
		{
			get { return !Ended && states.GetCurrentState() == StateStore.USER_MOVES && Turns.GetTurnPlayer().IsHuman(); }
		}

		/// <summary>
		/// Plays each move ("e2e4") when a human is to move, as a piece view does when its piece is
		/// dropped on a square, then waits for the next human turn or the end.
		/// </summary>
		public void Play(params string[] moves)
		{
			foreach (string move in moves)
			{
				run.StepUntil(() => HumanToMove || Ended);
				Assert.False(Ended, "the match ended before " + move);
				int played = Logic.lastStatus.Count;
				Drop(move);
				run.StepUntil(() => Logic.lastStatus.Count > played);
			}
			run.StepUntil(() => HumanToMove || Ended);
		}

		public void Drop(string move)
		{
			Piece piece = At(move.Substring(0, 2));
			Board.list.First(view => view.piece == piece).MoveByZombie(move[2] - 'a', move[3] - '1');
		}

		public Piece At(string square)
		{
			return Logic.GetPieceInPosition(square[0] - 'a', square[1] - '1');
		}

		public static string Square(Piece piece)
		{
			return (char)('a' + piece.column) + "" + (char)('1' + piece.row);
		}
	}
}
