/*
 * Describes one chess move, from a column and row to a column and row, plus a seconds count. Its
 * properties are sent under the short keys a, b, c, r and s. A timeout is encoded as the same
 * action with every coordinate set to -1 and seconds 0. IsTimeout recognises only that exact
 * combination.
 */
using UnityEngine;
using CoreNS;

namespace GameNS
{
		public class MoveAction : ActionBase
		{
				public new const string TYPE = "m";
			
				public MoveAction()
				{
						// Matches the TYPE constant so the action is tagged as a move.
						this.Type = "m";
				}

				[SfsConvert("a")]
				public int columnFrom { get; set; }


				[SfsConvert("b")]
				public int rowFrom { get; set; }


				[SfsConvert("c")]
				public int columnTo { get; set; }


				[SfsConvert("r")]
				public int rowTo { get; set; }

				[SfsConvert("s")]
				public int seconds { get; set; }
			
			
				public bool IsTimeout()
				{
						return columnFrom == -1 
								&& rowFrom == -1 
								&& columnTo == -1
								&& rowTo == -1 
								&& seconds == 0;


				}
			
				/// <summary>
				/// Reads the source square from the piece and the target from the destination.
				/// </summary>
				public static MoveAction Create(Piece piece, Destination destination, int seconds)
				{
						return Create(piece.column,
								piece.row,
								destination.column,
								destination.row,
						        seconds);
				
				}

				/// <summary>
				/// Produces the sentinel that IsTimeout detects.
				/// </summary>
				public static MoveAction CreateTimeout()
				{
						return Create(-1, 
								-1, 
								-1, 
								-1, 
								0);
				}

				public static MoveAction Create(int _columnFrom, int _rowFrom, int _columnTo, int _rowTo, int seconds)
				{
					
						MoveAction act = new MoveAction();
						act.columnFrom = _columnFrom;
						act.rowFrom = _rowFrom;
						act.columnTo = _columnTo;
						act.rowTo = _rowTo;
						act.seconds = seconds;
						return act;
				}
				
				
		}
}
