/*
 * Read-only values passed to IObjektInfo.SetSaveValues: IstLogin, Benutzername and
 * AdditionalHistoryInfo.
 */
namespace SolmeBex.CoolStorage.ObjektInfos
{
    public interface IObjektInfoKontext
    {
        bool IstLogin { get; }

        string Benutzername { get; }

        string AdditionalHistoryInfo { get; }
    }
}
