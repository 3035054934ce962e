/*
 * One card in the collectibles book: shows the icon, stock count and cost of a bound Collectible,
 * and hands buy clicks to its parent book. The book must call InjectParent before BindCollectible,
 * because the icon lookup reads the parent's atlases.
 */
using UnityEngine;
using strange.extensions.mediation.impl; 


namespace CoreNS
{
	public class CollectibleView : View
	{
		private const float HIDE_ICON_ALPHA = 0.12f;

		private Collectible collectible;
		private CollectibleBookView parent;

		public UISprite icon;
		public UILabel count;
		public UILabel prize;
		public UISprite buyButton;
		public ParticleSystem cardSelectParticle;
		private int particleTimer = -1;

		public CollectibleView (){}

		public void Init()
		{
			count.text = string.Empty;
			// The buy button stays hidden until a collectible is bound.
			buyButton.Deactivate ();
			UIEventListener.Get (buyButton.gameObject).onClick = OnBuyCard;
		}

		public void InjectParent(CollectibleBookView parent)
		{
			this.parent = parent;
		}

		public void BindCollectible(Collectible collectible, bool highlight = false)
		{
			this.collectible = collectible;
			Render (highlight);
		}

		private void OnBuyCard(GameObject obj)
		{
			if(collectible == null || parent == null){
				return;
			}

			parent.BuyCollectible (collectible);
		}

		public void Reset ()
		{
			cardSelectParticle.gameObject.Deactivate ();
		}

		private void Render(bool highlight)
		{
			// Cancels a pending highlight timer, so it can't overwrite the count of a newly bound
			// card.
			MyTimer.clearTimeout (particleTimer);
			cardSelectParticle.gameObject.Deactivate ();

			RenderIcon (collectible.Name);
			icon.alpha = 1;
			prize.text = collectible.Cost().NumberToPoints();
			count.text = collectible.Stock().ToString();
			buyButton.Activate ();

			if(collectible.Stock() == 0){
				icon.alpha = HIDE_ICON_ALPHA;
			}

			// A highlighted card with stock 1 starts dimmed like an unowned one; ShowHighLight
			// brightens it after the count animation.
			if(highlight && collectible.Stock() == 1){
				icon.alpha = HIDE_ICON_ALPHA;
			}

			if(highlight){
				ShowHighLight();
			}
		}

		private void RenderIcon(string collectibleName)
		{
			// The first atlas containing the sprite name wins; if no atlas holds it, the icon gets
			// a null atlas.
			var currentAtlas = parent.AllAtlas.Find(atlasNode => atlasNode.GetSprite(collectibleName) != null);
			icon.atlas = currentAtlas;
			icon.spriteName = collectibleName;
		}

		/// <summary>
		/// Shows stock minus one, enlarged, then after 900 ms the real stock at normal scale (for
		/// example, 0 and then 1), and fades a stock-1 icon back in.
		/// </summary>
		private void ShowHighLight()
		{
			count.text = (collectible.Stock() - 1).ToString();
			LeanTween.scale(count.gameObject, new Vector3(1.5f, 1.5f), 0.9f).setEaseOutBounce ();

			ShowParticle ();
			particleTimer = MyTimer.setTimeout(delegate() {
				count.text =  collectible.Stock().ToString();

				LeanTween.scale(count.gameObject, new Vector3(1f, 1f), 0.9f).setEaseOutBounce ();

				if(collectible.Stock() == 1){
					icon.alpha = HIDE_ICON_ALPHA;
					MyTimer.Defer(delegate() {
						TweenAlpha.Begin(icon.gameObject, 1, 1, 0);
					});
				}
			}, 900);
		}

		private void ShowParticle()
		{
			cardSelectParticle.gameObject.Activate ();
		}
	}
}
