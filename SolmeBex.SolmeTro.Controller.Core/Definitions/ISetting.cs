/*
 * Declares a stored setting: an object that tracks new, dirty and deleted state and has Save,
 * Delete and Reload. Each setting is a key with a string Value that can also be read as a nullable
 * bool or int, and the keys it can take are listed.
 */
using System;
using System.ComponentModel;

namespace SolmeBex.SolmeTro.Controller.Core.Definitions
{
    public interface ICSObject
    {
        #region Properties

        bool HasDirtyList { get; }
        bool IsDeleted { get; }
        bool IsDirty { get; }
        bool IsMarkedForDelete { get; }
        bool IsNew { get; }

        #endregion

        #region Events

        event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        bool Delete();
        bool Save();
        
        bool IsPropertyDirty(String propertyName);
        void SetPropertyDirty(String propertyName);
        void MarkForDelete();
        void Reload();

        #endregion
    }


    public interface ISetting : ICSObject
    {
        #region Properties

        SettingKeys Key { get; }
        String Value { get; set; }
        /// <summary>
        /// Null means the Value does not read as that type; LoginVM writes a default when it finds
        /// null.
        /// </summary>
        bool? BoolValue { get; }
        int? IntValue { get; }

        #endregion
    }

    public enum SettingKeys
    {
        PasswordHash,
        SavePassword,
        Username,
        PortalIndex
    }
}
