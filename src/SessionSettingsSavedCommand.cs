/*
 * Persists changed session settings. The settings DTO is serialized, the app language is switched
 * locally and a save request carrying the serialized settings is sent to the server.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class SessionSettingsSavedCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        public override void Run() {
            SessionSettingsProxy settings = (SessionSettingsProxy)evt.data;
            string serializedSettings = serializer.Serialize ( settings.settingsDto );
            ChangeAppLanguage(settings);
            SettingsSaveRequest request = new SettingsSaveRequest(serializedSettings);
            sfsMediator.RequestSaveSettings(request);
        }

        void ChangeAppLanguage(ISettings settings){
			I2.Loc.LocalizationManager.CurrentLanguage = settings.Language;
            // Runs after CurrentLanguage is set so that sprites refresh for the new language.
            SpriteLocationManager.UpdateAll();
        }
    }

}
