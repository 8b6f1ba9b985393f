/*
 * Gives back the stored setting for a key; LoginVM reads and saves its settings through it.
 */
using SolmeBex.SolmeTro.Controller.Core.Definitions;

namespace SolmeBex.SolmeTro.Controller.Core.Services
{
    public interface ISettingService
    {
        ISetting ReadSetting(SettingKeys key);
    }
}
