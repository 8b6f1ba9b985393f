/*
 * Object contract: Save returns a bool, plus new, dirty and per-property dirty checks.
 */
namespace SolmeBex.CoolStorage
{
    public interface ICSObject
    {
        bool Save();

        bool IsNew { get; }

        bool IsDirty { get; }

        bool IsPropertyDirty(string propertyName);
    }
}
