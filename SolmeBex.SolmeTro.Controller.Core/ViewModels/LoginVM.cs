/*
 * Drives the sign-in form. It restores the portal choice, user name and save-password option from
 * settings and checks the input. It then gets a password hash from storage or from the portal,
 * saves the choices and opens the portal's mobile page. Input errors, refused sign-ins and network
 * failures are shown through the message dialog and end the attempt. The Username and Password
 * setters clear UseSavedPassword, so any edit forces a fresh check against the portal.
 */
using SolmeBex.SolmeTro.Controller.Core.Definitions;
using SolmeBex.SolmeTro.Controller.Core.Helper;
using SolmeBex.SolmeTro.Controller.Core.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Net;

namespace SolmeBex.SolmeTro.Controller.Core.ViewModels
{
    public class LoginVM : ViewModelBase
    {
        private INavigationService _navigationService;
        private ISettingService _settingService;
        private MeldungService _meldungService;
        private ISolmeTroWebService _webService;

        /// <summary>
        /// PortalSelectedIndex indexes this list and must be a valid index when LoginAsync runs;
        /// with one entry that means 0, and ShowPortalDDL stays false.
        /// </summary>
        private List<string> _portalList = new List<string>() { "https://portal.example/" };
        public List<string> PortalList { get => _portalList; }
        public bool ShowPortalDDL => _portalList.Count > 1;

        private string _username;
        private string _password;
        private bool _savePassword;
        private int _portalSelectedIndex;
        private bool _formEnabled;
        private bool _useSavedPassword;

        public int PortalSelectedIndex
        {
            get => _portalSelectedIndex;
            set
            {
                Set(() => PortalSelectedIndex, ref _portalSelectedIndex, value);
                // Changing portal clears the password. Through the Password setter this also
                // clears UseSavedPassword, so a hash stored for one portal is not sent to another.
                Password = string.Empty;
            }
        }

        public string Username
        {
            get => _username;
            set
            {
                Set(() => Username, ref _username, value);
                // Runs even when the value is unchanged, so any assignment forces the next sign-in
                // to ask the portal for a new hash.
                UseSavedPassword = false;
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                Set(() => Password, ref _password, value);
                UseSavedPassword = false;
            }
        }

        public bool SavePassword
        {
            get => _savePassword;
            set => Set(() => SavePassword, ref _savePassword, value);
        }

        public bool FormEnabled
        {
            get => _formEnabled;
            set => Set(() => FormEnabled, ref _formEnabled, value);
        }

        public bool UseSavedPassword
        {
            get => _useSavedPassword;
            set => Set(() => UseSavedPassword, ref _useSavedPassword, value);
        }

        public LoginVM(INavigationService navigationService, ISettingService settingService, MeldungService meldungService, ISolmeTroWebService webService)
        {
            _navigationService = navigationService;
            _settingService = settingService;
            _meldungService = meldungService;
            _webService = webService;

            // A missing or non-numeric PortalIndex is written as 0 and saved before IntValue is
            // read again. SavePassword follows the same pattern with false.
            ISetting settingPortalIndex = _settingService.ReadSetting(SettingKeys.PortalIndex);
            if (!settingPortalIndex.IntValue.HasValue)
            {
                settingPortalIndex.Value = 0.ToString();
                settingPortalIndex.Save();
            }

            // This runs the PortalSelectedIndex setter, which clears Password, so the password
            // placeholder can only be set after this line.
            PortalSelectedIndex = settingPortalIndex.IntValue.Value;

            ISetting settingUsername = _settingService.ReadSetting(SettingKeys.Username);
            if (!string.IsNullOrEmpty(settingUsername.Value))
            {
                Username = settingUsername.Value;
            }

            ISetting settingSavePassword = _settingService.ReadSetting(SettingKeys.SavePassword);
            if (!settingSavePassword.BoolValue.HasValue)
            {
                settingSavePassword.Value = bool.FalseString;
                settingSavePassword.Save();
            }

            SavePassword = settingSavePassword.BoolValue.Value;

            if (SavePassword)
            {
                // The placeholder only lets the empty-password check in LoginAsync pass. It is not
                // sent while UseSavedPassword stays true, because the stored hash is used instead.
                Password = "password";
            }

            // Set last because the Username and Password assignments above clear it.
            UseSavedPassword = SavePassword;
        }

        public RelayCommand LoginCommand => _loginCommand ?? (_loginCommand = new RelayCommand(LoginAsync));
        private RelayCommand _loginCommand;

        /// <summary>
        /// The two checks below stop an attempt with an empty user name or password before any
        /// network call.
        /// </summary>
        private async void LoginAsync()
        {
            if (string.IsNullOrEmpty(Username))
            {
                await _meldungService.ShowMeldungAsync("Fehler", "Bitte geben Sie einen Nutzernamen an.", options: MeldungDialogOptions.Fehler | MeldungDialogOptions.Ok);
                return;
            }

            if (string.IsNullOrEmpty(Password))
            {
                await _meldungService.ShowMeldungAsync("Fehler", "Bitte geben Sie ein Passwort an.", options: MeldungDialogOptions.Fehler | MeldungDialogOptions.Ok);
                return;
            }

            string portalUrl = PortalList[PortalSelectedIndex];
            Uri portalUri = new Uri(portalUrl);

            ISetting hashSetting = _settingService.ReadSetting(SettingKeys.PasswordHash);

            string hash;

            // In saved-password mode the stored hash is used and the portal is not contacted.
            if (UseSavedPassword)
            {
                hash = hashSetting.Value;
            }
            else
            {
                // A LoginException from GetPasswordHash (malformed XML, non-zero ErrorCode or
                // missing hash) is shown, the password is cleared and the attempt ends.
                try
                {
                    string requestData = LoginHelper.GetLoginRequestData(Username, Password);
                    string response = await _webService.CheckLoginAsync(portalUri, requestData);
                    hash = LoginHelper.GetPasswordHash(response);
                }
                catch (LoginException ex)
                {
                    await _meldungService.ShowMeldungAsync("Fehler", ex.Message, options: MeldungDialogOptions.Fehler | MeldungDialogOptions.Ok);
                    Password = string.Empty;
                    return;
                }
                catch (WebException)
                {
                    MeldungDialogOptions result = await _meldungService.ShowMeldungAsync("Fehler", "Web nicht erreichbar. Bitte überprüfen Sie Ihre Netzwerkverbindung.", options: MeldungDialogOptions.Fehler | MeldungDialogOptions.Wiederholen | MeldungDialogOptions.Ok);
                    // Only the Wiederholen button matches here; Ok, or a dialog closed without a
                    // button (0), ends the attempt.
                    if (result == MeldungDialogOptions.Wiederholen)
                    {
                        // The retry is not awaited, so this call returns at once while the new
                        // attempt runs on its own.
                        LoginAsync();
                    }
                    return;
                }
            }

            // The hash is kept only when SavePassword is on, so the next start can sign in without
            // contacting the portal.
            if (SavePassword)
            {
                hashSetting.Value = hash;
                hashSetting.Save();
            }
            else if (hashSetting.Value != null)
            {
                // Opting out drops a hash stored by an earlier sign-in; where none is stored,
                // nothing is written.
                hashSetting.Value = null;
                hashSetting.Save();
            }

            // Portal index, user name and save choice are written only after a hash was obtained,
            // so a failed attempt leaves the earlier settings unchanged.
            ISetting settingPortalIndex = _settingService.ReadSetting(SettingKeys.PortalIndex);
            settingPortalIndex.Value = PortalSelectedIndex.ToString();
            settingPortalIndex.Save();

            ISetting settingUsername = _settingService.ReadSetting(SettingKeys.Username);
            settingUsername.Value = Username;
            settingUsername.Save();

            ISetting settingSavePassword = _settingService.ReadSetting(SettingKeys.SavePassword);
            settingSavePassword.Value = SavePassword.ToString();
            settingSavePassword.Save();

            if (!SavePassword)
            {
                // This also clears UseSavedPassword through the setter, leaving the form empty for
                // the next visit.
                Password = string.Empty;
            }

            Uri uri = new Uri(portalUri, $"/mobi/{Uri.EscapeDataString(Username)}/{hash}/");

            // The locator returns the shared WebViewVM, so setting its URL before navigating is
            // how the page receives the address.
            WebViewVM webViewVM = ViewModelLocator.GetInstance<WebViewVM>();
            webViewVM.URL = uri.ToString();

            ViewModelLocator.GetInstance<INavigationService>().NavigateTo(ViewModelLocator.WebViewKey);
        }
    }
}
