/*
 * Maps the "Settings" table of the FleetController database to a key/value object keyed by
 * SettingKeys, storing the value as text and offering bool and int views parsed from it.
 * ReadOrCreate reads a row by key or prepares a fresh object, CheckVersion declares the table
 * schema, and the explicit ICSObject members forward to the base class.
 */
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.Versionierung;
using SolmeBex.SolmeTro.Controller.Core.Definitions;
using ICSObject = SolmeBex.SolmeTro.Controller.Core.Definitions.ICSObject;

namespace SolmeBex.SolmeTro.Controller.Definitions.Settings
{
    [TableVersion]
    [MapTo("Settings", "FleetController")]
    public class Setting : CSObject<Setting, SettingKeys>, Core.Definitions.ISetting, ICSObject
    {
        #region Fields
        /// <summary>
        /// The primary key column, settable only from this class or subclasses, as ReadOrCreate
        /// does.
        /// </summary>
        public SettingKeys Key
        {
            get => _G<SettingKeys>(nameof(Key));
            protected set => _S(nameof(Key), value);
        }

        public string? Value
        {
            get => _G<string?>(nameof(Value));
            set => _S(nameof(Value), value);
        }

        /// <summary>
        /// Not stored; parsed from Value on each read, so "True" gives true, while null or other
        /// text gives null.
        /// </summary>
        [NotMapped]
        public bool? BoolValue
        {
            get 
            {
                if (bool.TryParse(Value, out bool result))
                {
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// Parsed on each read: "42" gives 42, while "4.2", null or a number beyond int range gives
        /// null.
        /// </summary>
        [NotMapped]
        public int? IntValue
        {
            get
            {
                if (int.TryParse(Value, out int result))
                {
                    return result;
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// A new object gets the key and a null Value; nothing here writes it to the database.
        /// </summary>
        public static Setting ReadOrCreate(SettingKeys key)
        {
            var setting = Setting.ReadSafe(key);
            if (setting == null)
            {
                setting = New();
                setting.Key = key;
                setting.Value = null;
            }
            return setting;
        }

        #region Versionierung

        protected static void CheckVersion(CSVersionNumber versionierung)
        {
            // Version 1 creates the table with Key as a non-null 50-length primary key and Value
            // as a 250-length NVarchar.
            versionierung.AddVersion().CreateTable(out var v1);
            v1.Spalten.Add(nameof(Key), CSVersionDataType.NVarchar, nullable: false, length: 50, primarykey: true);
            v1.Spalten.Add(nameof(Value), CSVersionDataType.NVarchar, 250);
        }
        #endregion

        #region ISetting

        /// <summary>
        /// These forward to the inherited members so callers can use them through the Core
        /// ICSObject interface.
        /// </summary>
        bool ICSObject.HasDirtyList => HasDirtyList;
        bool ICSObject.IsDeleted => IsDeleted;
        bool ICSObject.IsMarkedForDelete => IsMarkedForDelete;

        bool ICSObject.Delete() => Delete();

        void ICSObject.SetPropertyDirty(string propertyName) => SetPropertyDirty(propertyName);
        void ICSObject.MarkForDelete() => MarkForDelete();
        void ICSObject.Reload() => Reload();

        #endregion ISetting

    }
}
