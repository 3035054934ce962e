// Stands in for Unity's standard-assets BlurOptimized image effect: it holds its settings and blurs nothing.
namespace UnityStandardAssets.ImageEffects
{
	public class BlurOptimized : UnityEngine.MonoBehaviour
	{
		public float blurSize;
		public int downsample;
		public int blurIterations;
	}
}
