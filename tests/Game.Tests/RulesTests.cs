using CoreNS;
using GameNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The rules the matches rest on, played on one device by two players through the piece views
	/// (player 1 is white there).
	/// </summary>
	public class RulesTests
	{
		[Fact]
		public void AMoveThatLeavesTheKingInCheckIsRefusedAndChangesNothing()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				match.Play("e2e4", "f7f5", "d1h5");
				Assert.True(match.Logic.IsPlayerInCheck(match.Turns.GetTurnPlayer<ChessPlayer>()));
				int played = match.Logic.lastStatus.Count;

				match.Actions.AddAction(MoveAction.Create(0, 6, 0, 5, 180));
				run.Step(30);

				Assert.Equal(played, match.Logic.lastStatus.Count);
				Assert.True(match.At("a7").IsPawn());
				Assert.Null(match.At("a6"));
				Assert.Equal("Player 2", match.Turns.GetTurnPlayer().Username);
				match.Play("g7g6");
				Assert.True(match.At("g6").IsPawn());
			}
		}

		[Fact]
		public void CastlingMovesTheRookBesideTheKing()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				match.Play("e2e4", "e7e5", "g1f3", "b8c6", "f1c4", "f8c5", "e1g1");

				Assert.True(match.At("g1").IsKing());
				Assert.True(match.At("f1").IsRook());
				Assert.Null(match.At("h1"));
				Assert.Null(match.At("e1"));
			}
		}

		[Fact]
		public void APawnThatJustAdvancedTwoIsTakenEnPassant()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				match.Play("e2e4", "a7a6", "e4e5", "d7d5");
				Piece taken = match.At("d5");

				match.Play("e5d6");

				Assert.True(taken.dead);
				Assert.Null(match.At("d5"));
				Assert.True(match.At("d6").IsWhite());
			}
		}

		[Fact]
		public void APawnOnTheLastRowBecomesAQueen()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				match.Play("h2h4", "g7g5", "h4g5", "h7h6", "g5h6", "f8g7", "h6g7", "g8f6", "g7h8");

				Assert.True(match.At("h8").IsQueen());
				Assert.True(match.At("h8").IsWhite());
			}
		}

		[Fact]
		public void TheSamePositionThreeTimesIsADraw()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				match.Play("g1f3", "g8f6", "f3g1", "f6g8", "g1f3", "g8f6", "f3g1", "f6g8");

				Assert.True(match.Ended);
				Assert.Null(match.Winner);
				Assert.Equal(MatchLogic.DRAW_3POSITIONS, match.Logic.IsDraw());
			}
		}
	}
}
