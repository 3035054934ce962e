/*
 * Names Unity layer numbers and provides a helper that moves a GameObject and its descendants to a
 * layer while some children keep their own layers.
 */
using UnityEngine;

namespace CoreNS {
public class LayerHelper {

	public const int UI = 5;
	public const int GAME_1 = 8;
	public const int GAME_2 = 9;
	public const int GAME_3 = 10;
	public const int GAME_4 = 11;
	public const int GAME_5 = 12;
	public const int GAME_6 = 13;
	public const int GAME_LAST = 14;
	public const int NON_BLUR = 15;
	public const int PARTICLES = 17;
	public const int TRANSITION_PANEL = 20;
	

	
	public static void SetLayerRecursively( GameObject go, int layerNumber ){
		int oldLayer = go.layer;
		go.layer = layerNumber;
		// Passing true also collects inactive children, and the result includes go's own
		// Transform.
		Transform[] trans = go.GetComponentsInChildren<Transform>(true);
		foreach( Transform tran in trans ){
			int prevLayer = tran.gameObject.layer;
			// A child keeps its layer only when that layer differs from go's old layer and is
			// above the new one. Example: go moves from 8 to 5; a child on 8 becomes 5, and a
			// child on 17 stays 17. Moving to 20 instead changes the child on 17, because 17 is
			// not above 20.
			bool condition = !((prevLayer != oldLayer) &&
				prevLayer > layerNumber);
			if( condition ){
				tran.gameObject.layer = layerNumber;
			}
		}
	}
}
}
