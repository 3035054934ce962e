// Stands in for the hidden MonoBehaviour that LeanTween runs its tweens from, one step each frame.
using System.Collections.Generic;
using UnityEngine;

sealed class LeanTweenDriver : MonoBehaviour
{
	internal readonly List<LTDescr> tweens = new List<LTDescr>();

	void Update()
	{
		foreach (LTDescr descr in tweens.ToArray())
		{
			if (descr.Step(Time.deltaTime))
				tweens.Remove(descr);
		}
	}
}
