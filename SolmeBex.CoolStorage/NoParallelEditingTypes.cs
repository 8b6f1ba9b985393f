/*
 * Four options: Default at zero, then SetOnSave, SetOnCreate and SetOnUpdate.
 */
namespace SolmeBex.CoolStorage
{
    public enum NoParallelEditingTypes
    {
        Default,
        SetOnSave,
        SetOnCreate,
        SetOnUpdate
    }
}
