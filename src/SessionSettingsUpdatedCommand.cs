/*
 * Applies updated session settings locally by setting only the app language. No sprite refresh and
 * no server request happen here.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

	public class SessionSettingsUpdatedCommand : RawCommand {

		public override void Run() {
			SessionSettingsProxy settings = (SessionSettingsProxy)evt.data;
			ChangeAppLanguage(settings);
		}

        void ChangeAppLanguage(ISettings settings){
       		I2.Loc.LocalizationManager.CurrentLanguage = settings.Language;
        }
    }

}
