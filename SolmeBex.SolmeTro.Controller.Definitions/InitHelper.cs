/*
 * Registers the setting service, makes sure a "Database.db" file exists in the user's personal
 * folder, and binds it as the SQLite data source named "FleetController", which the Setting class
 * maps to.
 */
using SolmeBex.CoolStorage;
using SolmeBex.CoolStorage.SQLite;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using SolmeBex.SolmeTro.Controller.Definitions.Services;
using System;
using System.IO;

namespace SolmeBex.SolmeTro.Controller.Definitions
{
    public static class InitHelper
    {
        public static void Init()
        {
            ViewModelLocator.TryRegister<Core.Services.ISettingService, SettingService>();
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var databasePath = Path.Combine(folder, "Database.db");

            // The empty file is written only when none exists, so an existing database is left
            // untouched.
            if (!File.Exists(databasePath))
            {
                File.WriteAllText(databasePath, string.Empty);
            }

            // The in-memory journal and synchronous=Off trade crash safety for faster SQLite
            // writes.
            CSConfig.SetDB(new CSDataProviderSQLite($"Data Source={databasePath};Version=3;Journal Mode=Memory;synchronous=Off;"), "FleetController");
            // Als erstes immer das DB-Objekt Laden
            GC.KeepAlive(CSConfig.GetDB("FleetController"));
        }
    }
}
