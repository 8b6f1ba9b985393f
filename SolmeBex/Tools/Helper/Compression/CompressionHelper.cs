namespace SolmeBex.Tools.Helper.Compression;

public static class CompressionHelper
{
	/// <summary>
	/// Wählt den Pfad der temporären Datei beim Dekomprimieren; null legt sie neben das Ziel ("~" + Dateiname).
	/// </summary>
	public static OnSelectTempPath TempPathSelector { get; set; }
}
