/*
 * Checks that a setting saved through the controller's setting service survives a second
 * initialisation against the same database file. HOME is pointed at a temporary folder so the
 * database lands there. HOME is then restored and the folder deleted, even when an assertion
 * fails.
 */
using SolmeBex.SolmeTro.Controller.Core.Definitions;
using SolmeBex.SolmeTro.Controller.Core.Services;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using SolmeBex.SolmeTro.Controller.Definitions;
using System;
using System.IO;
using Xunit;

namespace SolmeBex.Tests.Controller
{
    public class ControllerSettingTests
    {
        [Fact]
        public void SettingsAreKeptBetweenStarts()
        {
            // On Linux the Personal folder is HOME/Documents, and only when it exists.
            string home = Environment.GetEnvironmentVariable("HOME");
            string dir = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(dir, "Documents"));
            Environment.SetEnvironmentVariable("HOME", dir);
            try
            {
                // Init must create Database.db inside the Documents folder of the redirected HOME;
                // the assertion fails if the data layer picked another location.
                InitHelper.Init();
                Assert.True(File.Exists(Path.Combine(dir, "Documents", "Database.db")));
                ISetting setting = ViewModelLocator.GetInstance<ISettingService>().ReadSetting(SettingKeys.Username);
                // A key never saved comes back as a new, empty setting rather than null, and all
                // three of its typed views are null.
                Assert.True(setting.IsNew);
                Assert.Equal(SettingKeys.Username, setting.Key);
                Assert.Null(setting.Value);
                Assert.Null(setting.IntValue);
                Assert.Null(setting.BoolValue);
                setting.Value = "42";
                Assert.True(setting.Save());

                // A second start in this process: SimpleIoc ignores the same interface-to-class
                // registration again, and the data layer is bound anew to the same file.
                InitHelper.Init();
                setting = ViewModelLocator.GetInstance<ISettingService>().ReadSetting(SettingKeys.Username);
                Assert.False(setting.IsNew);
                Assert.Equal("42", setting.Value);
                Assert.Equal(42, setting.IntValue);
                Assert.Null(setting.BoolValue);
                // The typed views follow Value: "42" gave IntValue 42, while " TRUE " gives
                // BoolValue true despite the spaces and upper case, and IntValue null because it
                // is no number.
                setting.Value = " TRUE ";
                Assert.True(setting.BoolValue);
                Assert.Null(setting.IntValue);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
                Directory.Delete(dir, true);
            }
        }
    }
}
