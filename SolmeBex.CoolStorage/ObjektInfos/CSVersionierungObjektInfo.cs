using System;

namespace SolmeBex.CoolStorage.ObjektInfos
{
    #region ObjektInfo

    /// <summary>Speichert Informationen über alle CSObjects eines bestimmten Typs.</summary>
    /// <typeparam name="T">Der Type des CSObject.</typeparam>
    /// <remarks>Diese ObjektInfo speichert Daten hier in der Datenbank.</remarks>
    [TablePrefix]
    [TableVersion]
    [MapTo("TorvoRioCoolStorage_{0}ObjektInfos", CSConfig.ReferenceContext)]
    public class ObjektInfo<T> : CSObject<ObjektInfo<T>, Guid>, IObjektInfo
    {

        #region Kontext-Variablen
        /// <summary>Der Identifier des CSObjects.</summary>
        [ClientGenerated]
        public Guid Guid { get { return _G<Guid>("Guid"); } protected set { _S("Guid", value); } }

        /// <summary>Der Benutzername der erstmals geändert hat.</summary>
        public string ErstelltVon { get { return _G<string>("ErstelltVon"); } set { _S("ErstelltVon", value); } }
        /// <summary>Datum der erstmaligen Bearbeitung.</summary>
        public DateTime ErstelltAm { get { return _G<DateTime>("ErstelltAm"); } set { _S("ErstelltAm", value); } }

        /// <summary>Der Benutzername der letztmals geändert hat.</summary>
        public string ZuletztBearbeitetVon { get { return _G<string>("ZuletztBearbeitetVon"); } set { _S("ZuletztBearbeitetVon", value); } }
        /// <summary>Datum der letztmaligen Bearbeitung.</summary>
        public DateTime ZuletztBearbeitetAm { get { return _G<DateTime>("ZuletztBearbeitetAm"); } set { _S("ZuletztBearbeitetAm", value); } }

        /// <summary>gibt an wer es zuerst in Bearbeitung hat, bzw. zuletzt in Bearbeitung hatte (ist leer wenn es frei ist)</summary>
        [NullValue(null)]
        public string InBearbeitungDurch { get { return _G<string>("InBearbeitungDurch"); } set { _S("InBearbeitungDurch", value); } }
        /// <summary>gibt an wann das Objekt zuletzt in Bearbeitung ist. ist dieser Wert leer, ist auch InBearbeitungDurch leer.</summary>
        [NullValue(null)]
        public DateTime? InBearbeitungSeit { get { return _G<DateTime?>("InBearbeitungSeit"); } set { _S("InBearbeitungSeit", value); } }

        /// <summary>Gibt an von wo das Objekt erstmals geladen worden ist.</summary>
        public ObjektQuellen Quelle { get { return _G<ObjektQuellen>("Quelle"); } set { _S("Quelle", value); } }
        /// <summary>Gibt den aktuellen Status an (Neu / Unverändert / Geändert / Exportiert).</summary>
        public ObjektStatus Status { get { return _G<ObjektStatus>("Status"); } set { _S("Status", value); } }

        /// <summary>Gibt den Tabellennamen an.</summary>
        [NullValue(null)]
        public string Tabelle { get { return _G<string>("Tabelle"); } protected set { _S("Tabelle", value); } }
        #endregion

        #region SetSaveValues
        /// <summary>
        /// Setzt die SaveValues des Objektinfo.
        /// </summary>
        /// <param name="objekt">Das ObjektInfo-Objekt.</param>
        /// <param name="context">Der Login bzw. Anwendungskontext.</param>
        public void SetSaveValues(ICSObjektInfo objekt, IObjektInfoKontext context)
        {
            // Kontext-Test
            if (context != null)
            {
                // Login
                if (context.IstLogin)
                {
                    // NavUserName
                    if (string.IsNullOrEmpty(ErstelltVon)) ErstelltVon = context.Benutzername;
                    // Overwrites the last editor with the login user on every save during a login;
                    // ErstelltVon is set only while it is still empty.
                    if (ZuletztBearbeitetVon != context.Benutzername) ZuletztBearbeitetVon = context.Benutzername;
                }
            }

            // Wird gesetzt =================================

            // Erstmalige Bearbeitung
            if (ErstelltAm == DateTime.MinValue)
            {
                // MinValue marks a record never saved before, so the creation time is set only
                // once.
                ErstelltAm = DateTime.Now;

                // Millisekunden löschen
                ErstelltAm = ErstelltAm.AddTicks(-(ErstelltAm.Ticks % TimeSpan.TicksPerSecond));
            }

            // Letzte Bearbeitung
            ZuletztBearbeitetAm = DateTime.Now;

            // Millisekunden löschen
            ZuletztBearbeitetAm = ZuletztBearbeitetAm.AddTicks(-(ZuletztBearbeitetAm.Ticks % TimeSpan.TicksPerSecond));

            // Tabelle ermitteln (wird nie verändert!)
            if (Tabelle == null) Tabelle = CSConfig.GetTableName(objekt.GetType());
        }
        #endregion

        #region Versionierung
        /// <summary>
        /// Adds the next version in sequence. Running this twice on the same CSVersionNumber adds a
        /// second create step for the same table.
        /// </summary>
        protected static void CheckVersion(Versionierung.CSVersionNumber versionierung)
        {
            Versionierung.CSVersionTable table;
            Versionierung.CSVersion versionEintrag = versionierung.AddVersion();

            // Tabelle anlegen
            versionEintrag.CreateTable(out table);
            // Guid is NOT NULL and the primary key; the four-bool form chooses the
            // nullable/primaryKey overload.
            table.Spalten.Add("Guid", Versionierung.CSVersionDataType.Guid, false, true);

            // The nullable default here is true, so ErstelltVon may be NULL.
            table.Spalten.Add("ErstelltVon", Versionierung.CSVersionDataType.NVarchar, 50);
            table.Spalten.Add("ErstelltAm", Versionierung.CSVersionDataType.DateTime, false);

            table.Spalten.Add("ZuletztBearbeitetVon", Versionierung.CSVersionDataType.NVarchar, 50);
            table.Spalten.Add("ZuletztBearbeitetAm", Versionierung.CSVersionDataType.DateTime, false);

            table.Spalten.Add("InBearbeitungDurch", Versionierung.CSVersionDataType.NVarchar, 50);
            // DateTime with no length or precision, and nullable, to match the DateTime? property.
            table.Spalten.Add("InBearbeitungSeit", Versionierung.CSVersionDataType.DateTime);
            // Default 0 for Status and Quelle, so rows inserted without them still meet NOT NULL.
            table.Spalten.Add("Status", Versionierung.CSVersionDataType.Int16, false, 0, 0, false, false, 0);
            table.Spalten.Add("Quelle", Versionierung.CSVersionDataType.Int16, false, 0, 0, false, false, 0);

            // Varchar(100), not NVarchar, so the table name is stored without Unicode.
            table.Spalten.Add("Tabelle", Versionierung.CSVersionDataType.Varchar, true, 100);
        }
        #endregion

    }
    #endregion

    public class ObjektInfoKontext : IObjektInfoKontext
    {
        /// <summary>Gibt an ob die Anmeldung bei NAV/Business Central erfolgreich war.</summary>
        public bool IstLogin { get; set; }
        /// <summary>Der Username von NAV/Business Central.</summary>
        public string Benutzername { get; set; }
        /// <summary>Zusätzliche Informationen die im History gespeichert werden.</summary>
        public string AdditionalHistoryInfo { get; set; }


        /// <summary>
        /// Erstellt einen neuen ObjektInfoKontext.
        /// </summary>
        public ObjektInfoKontext()
        {
        }
    }
}
