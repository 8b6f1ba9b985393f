namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Sort choices; None comes last, so default(CSSort) is Ascending.
    /// </summary>
    public enum CSSort
    {
        Ascending,
        Descending,
        None
    }
}
