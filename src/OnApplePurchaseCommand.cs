/*
 * Command for an Apple purchase event; it holds an injected payment manager and the payload keys
 * under which the product name and the error arrive.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnApplePurchaseCommand : RawCommand
    {
        [Inject]
        public IPaymentManager paymentManager{ get; set; }

        public OnApplePurchaseCommand ()
        {

        }

        public override void Run ()
        {
        }

        public const string PRODUCT_NAME = "a";
        public const string ERROR = "e";
    }
}
