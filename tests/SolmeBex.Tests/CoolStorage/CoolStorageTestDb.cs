using System;
using System.IO;
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.ObjektInfos;
using SolmeBex.CoolStorage.SQLite;
using SolmeBex.CoolStorage.Versionierung;

namespace SolmeBex.Tests.CoolStorage
{
    /// <summary>A temp SQLite file set as the database of one context, the way InitHelper sets it.</summary>
    internal sealed class CoolStorageTestDb : IDisposable
    {
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "cs-" + Guid.NewGuid().ToString("N"));
        public readonly string Kontext;
        public CSDataProviderSQLite Db;

        public CoolStorageTestDb(string kontext)
        {
            Directory.CreateDirectory(_ordner);
            Kontext = kontext;
            Start();
        }

        public string Datei(string name = "Database.db") => Path.Combine(_ordner, name);

        /// <summary>A new start: a new provider on the same file.</summary>
        public CSDataProviderSQLite Start()
        {
            Db?.CloseConnection();
            Db = new CSDataProviderSQLite($"Data Source={Datei()};Version=3;Journal Mode=Memory;synchronous=Off;");
            CSConfig.SetDB(Db, Kontext);
            return Db;
        }

        public object Scalar(string sql) => Db.GetScalar(sql);

        public void Dispose()
        {
            Db.CloseConnection();
            Directory.Delete(_ordner, true);
        }
    }

    // The entity classes take the context of their type argument ("_REFERENCEOBJECT_"), so each test has its own.
    [MapTo("-", "cs-persist")] public class CsPersistKontext { }
    [MapTo("-", "cs-tracker")] public class CsTrackerKontext { }
    [MapTo("-", "cs-info")] public class CsInfoKontext { }

    public enum CsSettingKey { PasswordHash, Username }

    /// <summary>Shaped like the app's Setting: an enum key kept by name in a text column.</summary>
    [TableVersion]
    [MapTo("Settings", "_REFERENCEOBJECT_")]
    public class CsSetting<TKontext> : CSObject<CsSetting<TKontext>, CsSettingKey>
    {
        public CsSettingKey Key { get => _G<CsSettingKey>(nameof(Key)); set => _S(nameof(Key), value); }
        public string Value { get => _G<string>(nameof(Value)); set => _S(nameof(Value), value); }

        protected static void CheckVersion(CSVersionNumber versionierung)
        {
            versionierung.AddVersion().CreateTable(out CSVersionTable v1);
            v1.Spalten.Add(nameof(Key), CSVersionDataType.NVarchar, false, true);
            v1.Spalten.Add(nameof(Value), CSVersionDataType.NVarchar, 250);
        }
    }

    /// <summary>An object with a client-generated Guid key, an info record and a list relation.</summary>
    [TableVersion]
    [MapTo("Dokumente", "_REFERENCEOBJECT_")]
    public class CsDokument<TKontext> : CSObject<CsDokument<TKontext>, Guid>, ICSObjektInfo
    {
        [ClientGenerated]
        public Guid Guid { get => _G<Guid>(nameof(Guid)); protected set => _S(nameof(Guid), value); }
        public string Titel { get => _G<string>(nameof(Titel)); set => _S(nameof(Titel), value); }
        public CSList Anhaenge { get => _G<CSList>(nameof(Anhaenge)); set => _S(nameof(Anhaenge), value); }
        [NotMapped]
        public IObjektInfo ObjektInfo { get; set; }

        protected static void CheckVersion(CSVersionNumber versionierung)
        {
            versionierung.AddVersion().CreateTable(out CSVersionTable v1);
            v1.Spalten.Add(nameof(Guid), CSVersionDataType.Guid, false, true);
            v1.Spalten.Add(nameof(Titel), CSVersionDataType.NVarchar, 100);
        }
    }
}
