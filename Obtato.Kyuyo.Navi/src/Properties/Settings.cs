/*
 * Adds a parameterless constructor and handlers for setting changes and saving to the settings
 * class; all three bodies are empty.
 */
namespace Obtato.Kyuyo.Navi.Properties {
    internal sealed partial class Settings {

        public Settings() {
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
