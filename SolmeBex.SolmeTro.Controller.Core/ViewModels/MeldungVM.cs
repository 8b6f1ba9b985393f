/*
 * Holds the state of the one message dialog and turns a button press into the result of the task
 * MeldungService hands it. The Options flags decide which buttons appear, and the Fehler flag also
 * picks the default colour and picture. Each button records its choice and navigates back, and
 * Close completes the task. The instance is shared, so _result is reset after each dialog.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System.Threading.Tasks;

namespace SolmeBex.SolmeTro.Controller.Core.ViewModels
{
    /// <summary>
    /// Standard is turned by the Bild getter into Warnung or Erfolg; every other value is shown as
    /// it is.
    /// </summary>
    public enum MeldungBilder
    {
        Standard,
        Erfolg,
        Warnung,
        KeineVerbindung,
        Aktualisierung,
        Einrichtung,
        None,
        Feuer,
        Gefahr,
        Medizin,
        Information,
        DWD
    }

    /// <summary>
    /// Each option is a separate bit so options combine; e.g. Fehler | Ok is 4 + 16 = 20. Fehler
    /// adds no button but changes the default colour and picture.
    /// </summary>
    [System.Flags]
    public enum MeldungDialogOptions
    {
        Abbrechen = 1 << 0,
        Nein = 1 << 1,
        Fehler = 1 << 2,
        Wiederholen = 1 << 3,
        Ok = 1 << 4
    }



    public class MeldungVM : ViewModelBase
    {
        private INavigationService _navigationService;

        public RelayCommand OkCommand => _okCommand ?? (_okCommand = new RelayCommand(() => { Finish(MeldungDialogOptions.Ok); }));
        public RelayCommand WiederholenCommand => _wiederholenCommand ?? (_wiederholenCommand = new RelayCommand(() => { Finish(MeldungDialogOptions.Wiederholen); }));
        public RelayCommand NeinCommand => _neinCommand ?? (_neinCommand = new RelayCommand(() => { Finish(MeldungDialogOptions.Nein); }));
        public RelayCommand AbbrechenCommand => _abbrechenCommand ?? (_abbrechenCommand = new RelayCommand(() => { Finish(MeldungDialogOptions.Abbrechen); }));
        /// <summary>
        /// Close, not Finish, completes Task, so an awaiting caller resumes only once this command
        /// has run.
        /// </summary>
        public RelayCommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(Close));

        private RelayCommand _okCommand;
        private RelayCommand _wiederholenCommand;
        private RelayCommand _neinCommand;
        private RelayCommand _abbrechenCommand;
        private RelayCommand _closeCommand;

        private string _titel;
        private string _text;
        private string _backgroundColor;
        private MeldungBilder _bild;
        private MeldungDialogOptions _options;
        /// <summary>
        /// Holds the pressed button until Close passes it to Task; 0 means no button was pressed.
        /// </summary>
        private MeldungDialogOptions _result;

        public MeldungDialogOptions Result => _result;
        public bool CanAbbrechen => (_options & MeldungDialogOptions.Abbrechen) != 0;
        public bool CanWiederholen => (_options & MeldungDialogOptions.Wiederholen) != 0;
        public bool CanNein => (_options & MeldungDialogOptions.Nein) != 0;
        /// <summary>
        /// Ok also shows when Options is 0, which is MeldungService's default.
        /// </summary>
        public bool CanOk => Options == 0 || (_options & MeldungDialogOptions.Ok) != 0;
        public bool HasFehler => (_options & MeldungDialogOptions.Fehler) != 0;

        /// <summary>
        /// MeldungService sets this for each dialog, and Close completes it.
        /// </summary>
        public TaskCompletionSource<MeldungDialogOptions> Task { get; set; }

        public string Titel { get => _titel; set => Set(() => Titel, ref _titel, value); }
        public string Text { get => _text; set => Set(() => Text, ref _text, value); }
        public string BackgroundColor
        {
            // A colour passed in wins. Otherwise one of two fixed colours is chosen by the Fehler
            // flag, so the getter's result depends on Options.
            get => _backgroundColor ?? (HasFehler ? "#FC1238" : "#0CC13B");
            set => Set(() => BackgroundColor, ref _backgroundColor, value);
        }
        public MeldungBilder Bild
        {
            // Standard is derived: Warnung for error dialogs, Erfolg otherwise. E.g. Fehler | Ok
            // with Standard gives Warnung.
            get { return _bild == MeldungBilder.Standard ? (HasFehler ? MeldungBilder.Warnung : MeldungBilder.Erfolg) : _bild; }
            set { Set(() => Bild, ref _bild, value); }
        }
        public MeldungDialogOptions Options
        {
            get => _options;
            set
            {
                Set(() => Options, ref _options, value);

                // The colour, picture and Can flags are computed from _options, so each is
                // announced here. MeldungService sets Options after BackgroundColor and Bild, so
                // these notifications refresh the values already bound.
                RaisePropertyChanged(() => BackgroundColor);
                RaisePropertyChanged(() => Bild);

                RaisePropertyChanged(() => CanAbbrechen);
                RaisePropertyChanged(() => CanWiederholen);
                RaisePropertyChanged(() => CanNein);
                RaisePropertyChanged(() => CanOk);
            }
        }

        public MeldungVM(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        private void Finish(MeldungDialogOptions result)
        {
            // Finish records the choice, then leaves the dialog; the awaiting task completes in
            // Close, which leaving the dialog may run at once.
            _result = result;

            _navigationService.GoBack();
        }

        private void Close()
        {
            // The choice answers this dialog only, so a dialog closed without a button answers 0.
            Task?.TrySetResult(_result);
            _result = 0;
        }
    }
}
