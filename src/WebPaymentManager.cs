/*
 * Handles payments made outside the mobile stores. InitPayment rejects the iOS subscription,
 * dispatches "PAYMENT_STARTED" with the order, then routes the request: inside a Facebook iframe
 * it starts a Facebook canvas payment, otherwise it asks the game server through sfsMediator.
 * There is no initialization state and no store callback.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{

    public class WebPaymentManager : IPaymentManager, IPaymentConfigurable
    {

        [Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)] public IEventDispatcher dispatcher { get; set; }
        [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
        [Inject] public IFacebookGateaway fbGateaway { get; set; }
        [Inject] public IPlatformInfo platformInfo { get; set; }
		public List<RealProduct> RealProducts {
			get {
				return realProducts;
			}
		}

		private List<RealProduct> realProducts = new List<RealProduct>();

		public WebPaymentManager(){}

		public void SetRealProducts(List<RealProduct> realProducts)
		{
			this.realProducts = new List<RealProduct>();
			this.realProducts.AddRange(realProducts);
		}

		public void InitPayment(IOrder order)
		{

			if( ! validateOrder( order ) )
				return;

			// Dispatched before either route is taken, so listeners get the event even if the
			// request that follows fails.
			dispatcher.Dispatch("PAYMENT_STARTED", order);

			if( platformInfo.IsFacebookIframe() ){
				fbGateaway.InitWebCanvasPayment( order.RealProduct );

			}else{
				sfsMediator.RequestPayment( new StartPaymentRequest( order.RealProduct ) );
			}

			
		}

		public RealProduct FindRealProductsByName(string productName){
			return this.realProducts.Find(delegate(RealProduct product)
			             {
							return product.productName.Equals( productName );
			             });
		}

		private bool validateOrder( IOrder order ){
			
			string productName = order.RealProduct.ProductName;
			// Only the iOS subscription is refused; both Android subscription names pass.
			if( productName == RealProductTypes.IOS_VIP_SUBSCRIPTION )
				return false;

			return true;
		}


	}

}
