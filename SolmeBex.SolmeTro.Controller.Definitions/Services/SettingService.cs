/*
 * Implements the settings service by handing each lookup to Setting.ReadOrCreate, so a missing key
 * yields a new setting.
 */
using SolmeBex.SolmeTro.Controller.Core.Definitions;
using SolmeBex.SolmeTro.Controller.Core.Services;
using SolmeBex.SolmeTro.Controller.Definitions.Settings;

namespace SolmeBex.SolmeTro.Controller.Definitions.Services
{
    public class SettingService : ISettingService
    {
        public ISetting ReadSetting(SettingKeys key)
        {
            return Setting.ReadOrCreate(key);
        }
    }
}
