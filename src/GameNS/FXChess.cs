/*
 * Holds three string constants naming the effects for moving a piece, eating a piece and the king;
 * the class has no behaviour.
 */
using UnityEngine;
using CoreNS;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace GameNS
{
	public class FXChess
	{
		public const string MOVING_PIECE = "Moving Piece";
		public const string EATING_PIECE = "Eating Piece";
		public const string KING ="King";

		public FXChess()
		{
		}		
	}
}
