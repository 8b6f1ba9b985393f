namespace SolmeBex.CoolStorage.Versionierung
{
    /// <summary>
    /// Schema change kinds used by versioning.
    /// </summary>
    public enum CSVersionAktion
    {
        Create,
        Alter,
        Drop,
        Rename
    }
}
