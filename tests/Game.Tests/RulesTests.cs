/*
 * Runs the whole program through GameRun and checks its state directly. Offline two-player matches
 * are built with ChessMatch.Offline, moved with Play and read square by square with At. The venue,
 * challenge and draw-offer checks answer from chess.json after the run has stepped to the scene
 * whose session, injected validators or views they need. Each test holds its run in a using block,
 * so the run is disposed and its server stopped even when an assertion fails.
 */
using System.Collections.Generic;
using System.Linq;
using CoreNS;
using GameNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The rules the matches rest on, played on one device by two players through the piece views
	/// (player 1 is white there), and the rules the online jobs rest on: the venue gate, the
	/// challenge validator and the draw offers' limit. The finish calculator's coins and points
	/// are checked where the matches end (ChessTests, ChallengeTests).
	/// </summary>
	public class RulesTests
	{
		[Fact]
		public void AMoveThatLeavesTheKingInCheckIsRefusedAndChangesNothing()
		{
			using (GameRun run = new GameRun())
			{
				// With againstComputer false the test moves both sides, so each Play list
				// alternates white and black.
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				// After f7f5 the e8-h5 diagonal is open, so the queen on h5 gives check and black
				// is to move while in check.
				match.Play("e2e4", "f7f5", "d1h5");
				Assert.True(match.Logic.IsPlayerInCheck(match.Turns.GetTurnPlayer<ChessPlayer>()));
				// The count of lastStatus entries stands for the moves applied so far; the same
				// count after the bad move shows it was never applied.
				int played = match.Logic.lastStatus.Count;

				// Columns and rows count from zero, so (0, 6) to (0, 5) is a7 to a6, a pawn move
				// that leaves the check standing; it enters the action queue directly instead of
				// going through Play.
				match.Actions.AddAction(MoveAction.Create(0, 6, 0, 5, 180));
				// Thirty frames give the queued action time to be taken up before the board is
				// read.
				run.Step(30);

				Assert.Equal(played, match.Logic.lastStatus.Count);
				Assert.True(match.At("a7").IsPawn());
				Assert.Null(match.At("a6"));
				// The turn stays with player 2, and g7g6, which blocks the check, is then
				// accepted.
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
				// Knight and bishop leave f1 and g1 on both sides, then the king moves two
				// squares, e1g1, and the rook must follow from h1 to f1.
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
				// d7d5 lands beside the white pawn on e5, so e5d6 captures on a square the taken
				// pawn never stood on.
				match.Play("e2e4", "a7a6", "e4e5", "d7d5");
				Piece taken = match.At("d5");

				match.Play("e5d6");

				// The piece object kept from d5 is marked dead, and no piece is left on its
				// square.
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
				// The h-pawn captures on g5, h6 and g7, then takes the rook on h8 and reaches the
				// last row.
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
				// Both knights go out and back twice, so the start position is seen for the third
				// time after the eighth move.
				match.Play("g1f3", "g8f6", "f3g1", "f6g8", "g1f3", "g8f6", "f3g1", "f6g8");

				Assert.True(match.Ended);
				// The match ends with no winner, and IsDraw gives the repetition as the reason.
				Assert.Null(match.Winner);
				Assert.Equal(MatchLogic.DRAW_3POSITIONS, match.Logic.IsDraw());
			}
		}

		/// <summary>
		/// The player of chess.json: 1000 coins, 700 points (level 3), not VIP. Passport asks
		/// level 0 and 100 coins, Turist level 5, 500 coins and VIP, Priority level 10, 2000 coins
		/// and VIP.
		/// </summary>
		[Fact]
		public void TheVenueGateWeighsLevelVipAndCoins()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessSteps.ToVenues(run);
				ISessionPlayer me = run.Get<ISession>().Player;
				IVenueValidator gate = run.Get<IVenueValidator>();
				IVenueConfiguration venues = run.Get<ApplicationConfiguration>().VenueConfiguration;
				IVenue turist = venues.Find("Turist");
				IVenue priority = venues.Find("Priority");

				Assert.True(gate.Validate(me, venues.Find("Passport")));
				// Turist passes on coins (1000 against 500) but fails on level (3 against 5) and
				// on VIP, so each check is tested on its own.
				Assert.True(gate.ValidateCoins(me, turist));
				Assert.False(gate.ValidateScore(me, turist));
				Assert.False(gate.ValidateVip(me, turist));
				Assert.False(gate.ValidateCoins(me, priority));
				// The views give the same verdict: Passport playable, Turist not playable and
				// shown with its lock.
				Assert.True(run.View<VenueSelectorView>("CustomVenueStrange/Venues/Scroll/Grid/Passport").IsPlayable());
				Assert.False(run.View<VenueSelectorView>("CustomVenueStrange/Venues/Scroll/Grid/Turist").IsPlayable());
				Assert.True(run.View<UISprite>("CustomVenueStrange/Venues/Scroll/Grid/Turist/Lock").enabled);
			}
		}

		[Fact]
		public void AChallengeNeedsDistinctPlayersWhoMayAllPlayItsVenue()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				ISessionPlayer me = run.Get<ISession>().Player;
				IPlayer bob = null;
				// The callback fills bob once the server has answered, which the StepUntil below
				// waits for.
				run.Get<IPlayerInfoProvider>().RequestPlayerInfoByUsernames(new List<string> { "Bob" }, players => bob = players[0]);
				run.StepUntil(() => bob != null);
				ApplicationConfiguration config = run.Get<ApplicationConfiguration>();
				IChallengeValidator validator = run.Get<IChallengeValidator>();
				IVenue passport = config.VenueConfiguration.Find("Passport");

				Assert.True(validator.Validate(new ChallengeDefault(me, bob, passport, config.DefaultChallengeConfiguration)));
				// The same player on both sides is refused, and so is Priority, whose 2000 coins
				// the user lacks.
				Assert.False(validator.Validate(new ChallengeDefault(me, me, passport, config.DefaultChallengeConfiguration)));
				Assert.False(validator.Validate(new ChallengeDefault(me, bob, config.VenueConfiguration.Find("Priority"), config.DefaultChallengeConfiguration)));
				Assert.True(validator.CanPlayerBeChallenged(bob));
				// The session's own player cannot be challenged, the opponent can.
				Assert.False(validator.CanPlayerBeChallenged(me));
			}
		}

		/// <summary>
		/// Each offer counts once its confirm opens, declined or not; the sixth opens no confirm
		/// (a toast says why).
		/// </summary>
		[Fact]
		public void AtMostFiveDrawOffersAreMadeInAMatch()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessMatch match = ChessSteps.PlayNow(run);
				run.StepUntil(() => match.HumanToMove);
				OptionsGameLayerView options = ChessSteps.Options(run);

				// Answer with accept false cancels the user's own confirm, so none of these offers
				// is sent to the server; they still count toward the limit.
				for (int offer = 0; offer < 5; offer++)
				{
					options.ProposeDraw(null);
					ChessSteps.Answer(run, accept: false);
				}
				// The sixth offer is past the limit of five.
				options.ProposeDraw(null);
				run.Step(10);

				// Ten frames later no confirm panel is open, and no Dpr was sent at any point in
				// the match.
				Assert.False(GameRun.Shown("CoreStrange/Notification Panel"));
				Assert.DoesNotContain("Dpr", run.Received());
			}
		}
	}
}
