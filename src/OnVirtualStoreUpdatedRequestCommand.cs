/*
 * Applies a store update pushed by the server to the local product configuration. The "store" text
 * field holds JSON for an array of stores, each with categories that each hold products. For every
 * product the sale amount and VIP flag are updated by store, category and product name. Each
 * category's products are then re-sorted into the order the server listed them.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    public class OnVirtualStoreUpdatedRequestCommand : RawCommand {

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public AvatarConfigurationBase avatarConfiguration { get; set; }

        public override void Run() {
            IProductConfiguration prodConfig = appConfig.ProductConfiguration;

            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;

            string sfsstore = resultObject.GetText ("store");

            // The store arrives as JSON text rather than a nested SFS structure, so it is parsed
            // into an SFSArray here before walking it.
            ISFSArray storeArray = SFSArray.NewFromJsonData ( sfsstore );
            for (int i = 0; i < storeArray.Count ;i++) {
                ISFSObject store = storeArray.GetSFSObject (i);
                string storename = store.GetUtfString("name");

                ISFSArray categories = store.GetSFSArray("categories");
                for (int j = 0; j < categories.Count; j++) {
                    ISFSObject category = categories.GetSFSObject (j);
                    string categoryname = category.GetUtfString ("name");
                    ISFSArray productArray = category.GetSFSArray ("products");
                    List<string> productsInfo = new List<string> ();
                    for (int k = 0; k < productArray.Count; k++) {
                        ISFSObject product = productArray.GetSFSObject (k);
                        string productname = product.GetUtfString ("name");
                        int sellPercentage = product.GetInt("saleAmount");
                        bool prodIsVip = product.GetBool("isVip");
                        // Names are collected in server order; a category listing products "A"
                        // then "B" passes ["A", "B"] to SortProducts.
                        productsInfo.Add ( productname);
                        prodConfig.UpdateProductSaleAmount (storename,categoryname,productname,sellPercentage);
                        prodConfig.UpdateProductIsVip (storename,categoryname,productname,prodIsVip);
                    }
                    // Sorting runs once per category, after all of its products have been updated,
                    // and uses only the names the server sent.
                    prodConfig.SortProducts(storename,categoryname,productsInfo);
                }
                
            }
        }
    }

}
