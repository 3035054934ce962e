/*
 * Base state for products that are bought and activated but hold no stock: flags for bought,
 * active and VIP, a base cost, and a sale cost that falls back to the base cost. IsPlayerAvailable
 * combines these flags with the player's VIP flag. Stock is always zero and SetStock ignores its
 * argument.
 */
namespace CoreNS
{
	public abstract class AbstractNotStockableProduct
	{
		protected bool isBuyed;
		protected bool isActived;
		protected bool isFree;
		protected bool isVipProduct;
		protected int cost;
		/// <summary>
		/// -1 marks a sale cost not yet set; SaleCost then copies cost into it on first read.
		/// </summary>
		protected int saleCost = -1;
		
		protected AbstractNotStockableProduct()
		{
		
		}
		
		public bool IsBuyed()
		{
			return this.isBuyed;
		}

		public bool IsActived()
		{
			return this.isActived;
		}
		
		public bool IsFree()
		{
			return 0 == this.Cost();
		}
		
		public bool IsVipProduct()
		{
			return this.isVipProduct;
		}
		
		public int SaleCost()
		{
			if(this.saleCost < 0)
			{
				this.saleCost = this.cost;			
			}
			
			return this.saleCost;
		}
		
		public void UpdateSaleCost(int newSaleCost)
		{
			// Zero and negative values are ignored and leave the current sale cost unchanged.
			if(newSaleCost > 0)
			{
				this.saleCost = newSaleCost;
			}
		}
		
		public void UpdateIsVip(bool isVip)
		{
			this.isVipProduct = isVip;
		}
		
		public int Cost()
		{
			return this.cost;
		}
		
		public void Activate()
		{
			this.isActived = true;
		}
		
		public void Deactivate()
		{
			this.isActived = false;
		}

		public void SetAsBuyed()
		{
			this.isBuyed = true;
		}
		
		public void ResetBuyStatus()
		{
			this.isBuyed = false;
		}
		
		public bool IsPlayerAvailable(ISessionPlayer sessionPlayer)
		{
			
			// Available only when free or bought, and not a VIP product facing a non-VIP player; a
			// free VIP product for a non-VIP player is unavailable.
			bool haventBought = ( !this.IsFree() && !this.IsBuyed() );
			bool productIsNotVip = (this.IsVipProduct() && !sessionPlayer.IsVip());
			
			bool cannotBePurchased = haventBought || productIsNotVip;
			
			return !cannotBePurchased;
		}
		
		
		public int Stock()
		{
			return 0;
		}
		
		public void SetStock(int stock)
		{
		}

	}
	
	
}
