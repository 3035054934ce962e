/*
 * Reads the event payload as an ILocation. A payload of any other type makes the cast throw
 * InvalidCastException.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On session player change location request.
    /// </summary>
    public class OnSessionPlayerChangeLocationRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }


        public override void Run() {

            ILocation loc = (ILocation)evt.data;
        }

    }

}
