/*
 * Holds the address of the portal page shown after sign-in and handles logging out. Logout asks
 * for confirmation through the message dialog and navigates back to the previous page only when Ok
 * is chosen.
 */
using SolmeBex.SolmeTro.Controller.Core.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;

namespace SolmeBex.SolmeTro.Controller.Core.ViewModels
{
    public class WebViewVM : ViewModelBase
    {
        private INavigationService _navigationService;
        private MeldungService _meldungService;
        private string _url;

        public RelayCommand LogoutCommand => _logoutCommand ?? (_logoutCommand = new RelayCommand(Logout));

        private RelayCommand _logoutCommand;

        public string URL
        {
            get => _url;
            set => Set(() => URL, ref _url, value);
        }

        public WebViewVM(INavigationService navigationService, MeldungService meldungService)
        {
            _navigationService = navigationService;
            _meldungService = meldungService;
        }

        private async void Logout()
        {
            // Nein | Fehler | Ok shows the No and Ok buttons with the error colour and the Warnung
            // picture; No, or closing without a button (0), keeps the user on the page.
            MeldungDialogOptions result = await _meldungService.ShowMeldungAsync("Warnung", "Möchten Sie sich wirklich ausloggen?", options: MeldungDialogOptions.Nein | MeldungDialogOptions.Fehler | MeldungDialogOptions.Ok);

            if (result != MeldungDialogOptions.Ok) { return; }

            // URL keeps its last value until the next sign-in sets it again.
            _navigationService.GoBack();
        }
    }
}
