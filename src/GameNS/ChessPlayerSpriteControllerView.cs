/*
 * Arranges the two player sprites on screen. When PieceController reports that the local session
 * player is the second player, Init swaps the two players' positions, their bubble sprite names
 * and their bubbles' vertical positions. As a result the local player takes the first player's
 * slot. Otherwise the layout is left as placed in the scene.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

using CoreNS;
namespace GameNS
{
	public class ChessPlayerSpriteControllerView : View
	{
		public GameObject player0;
		public GameObject player1;
		
		[Inject]
		public PieceController pieceController {get; set;}
		[Inject]
		public IMatchManager matchManager {get; set;}
		
		public void Init(){
			MyTrace.Trace("Tablero invertido: " + pieceController.InversePlayerPositions());
			
			// Both positions are read into locals before either setXY, so the swap uses the
			// original values.
			if(pieceController.InversePlayerPositions()){
				Vector2 player0_xy = player0.getXY();
				Vector2 player1_xy = player1.getXY();
				player0.setXY(player1_xy);
				player1.setXY(player0_xy);
				// The bubble sprite names travel with the swap, so each player keeps the bubble
				// art of the slot it now occupies.
				string bubblePlayer0 = player0.GetComponent<ChessPlayerSpriteView>().bubble.spriteName;
				string bubblePlayer1 = player1.GetComponent<ChessPlayerSpriteView>().bubble.spriteName;
				
				MyTrace.Trace(bubblePlayer0 + " " + bubblePlayer1);
				
				player0.GetComponent<ChessPlayerSpriteView>().bubble.spriteName = bubblePlayer1;
				player1.GetComponent<ChessPlayerSpriteView>().bubble.spriteName = bubblePlayer0;
				
				MyTrace.Trace(player0.GetComponent<ChessPlayerSpriteView>().bubble.spriteName + " " + player1.GetComponent<ChessPlayerSpriteView>().bubble.spriteName);

				// The bubbles' Y values are read before either is set, so the exchange uses the
				// values from before the swap.
				float y0 = player0.GetComponent<ChessPlayerSpriteView>().bubble.gameObject.getY();
				float y1 = player1.GetComponent<ChessPlayerSpriteView>().bubble.gameObject.getY();

				player0.GetComponent<ChessPlayerSpriteView>().bubble.gameObject.setY(y1,-1);
				player1.GetComponent<ChessPlayerSpriteView>().bubble.gameObject.setY(y0,-1);
			}
		}
	}
}
