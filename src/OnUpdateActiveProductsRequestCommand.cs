/*
 * Reports the player's active products and designs to the server. Each active product is turned
 * into its checkout id, and the whole list goes out in one UpdateActiveProductRequest. After that
 * request is sent, the active design names are written to SFS user variables. With no active
 * products, an empty list is still sent.
 */
namespace CoreNS {
	using Sfs2X.Entities.Data;
	using Sfs2X.Util;
	using strange.extensions.command.impl;
	using System.Collections.Generic;

	/// <summary>
	/// On update active products request command.
	/// </summary>
	public class OnUpdateActiveProductsRequestCommand : RawCommand {

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public IProductManager productManager { get; set; }

		[Inject]
		public IDesignManager designManager { get; set; }


		public override void Run() {
			List<IProduct> activeProducts = productManager.FindActiveProducts ();
			List<string> serializedProducts = new List<string> ();

			activeProducts.ForEach( delegate(IProduct product) {
				// The checkout id string is what goes to the server, not the product object.
				serializedProducts.Add ( productManager.GenerateCheckoutId(product) );
			});


            sfsMediator.RequestUpdateActiveProducts ( new UpdateActiveProductRequest(serializedProducts) );
            ManageSfsUserVariable();

		}

        /// <summary>
        /// Manages the sfs user variable.
        /// </summary>
        void ManageSfsUserVariable(){
            IDesign design = designManager.GetActiveDesign();
            // The primary design name is always written under "D". The secondary one is written
            // under "SD" only when a secondary design exists; otherwise that variable is left
            // untouched.
            sfsMediator.UpdateSfsUserVariable ("D", design.Name);

			IDesign secondaryDesign = designManager.GetActiveSecondaryDesign();
			if (secondaryDesign != null) {
				sfsMediator.UpdateSfsUserVariable ("SD", secondaryDesign.Name);
			}
        }

	}

}
