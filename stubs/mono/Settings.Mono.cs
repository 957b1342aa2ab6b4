// Part of the build that runs under Mono only. Mono's settings provider writes every setting that
// was not set in this run as an empty value, so the next start reads blanks instead of the
// defaults; each value is set again before saving, so that all are written as they are.
using System.Configuration;

namespace ZLogMonitor.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                foreach ( SettingsPropertyValue value in PropertyValues )
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
