/*
 * Holds per-user options for the main window and report selection, persisted by
 * ApplicationSettingsBase through LocalFileSettingsProvider under the attribute's group name. Each
 * property reads and writes the base indexer with a key equal to its own name, and changes are
 * written out only when the base class Save is called.
 */
namespace QUAVABEX.WelteNor
{
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;

    [SettingsGroupName("WelteNorOptions"), SettingsProvider(typeof(LocalFileSettingsProvider))]
    internal class ApplicationSettings : ApplicationSettingsBase
    {
        public ApplicationSettings()
        {
        }

        /// <summary>
        /// With no DefaultSettingValue, this setting starts as null until first assigned.
        /// </summary>
        [UserScopedSetting]
        public string DataSourceDirectory
        {
            get
            {
                return (string) this["DataSourceDirectory"];
            }
            set
            {
                this["DataSourceDirectory"] = value;
            }
        }

        [DefaultSettingValue(""), UserScopedSetting]
        public string SelectedReport
        {
            get
            {
                return (string) this["SelectedReport"];
            }
            set
            {
                this["SelectedReport"] = value;
            }
        }

        /// <summary>
        /// The default string is converted by Size's type converter into width 815 and height 604.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("815, 604")]
        public Size MainFormSize
        {
            get
            {
                return (Size) this["MainFormSize"];
            }
            set
            {
                this["MainFormSize"] = value;
            }
        }

        [DefaultSettingValue("Normal"), UserScopedSetting]
        public FormWindowState MainFormState
        {
            get
            {
                // The indexer key must match the property name, since the base class looks up
                // settings by property name.
                return (FormWindowState) this["MainFormState"];
            }
            set
            {
                this["MainFormState"] = value;
            }
        }
    }
}
