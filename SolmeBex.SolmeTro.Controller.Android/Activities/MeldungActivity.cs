/*
 * Shows a message page whose title, text, background colour, top image and four buttons follow the
 * view model MeldungVM. Each binding pushes a changed view model property into its view, and each
 * button runs the matching view model command when clicked. The views are looked up lazily through
 * cached properties, so they are only usable once the Meldung layout has been set.
 */
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SolmeBex.SolmeTro.Controller.Android.Extensions;
using SolmeBex.SolmeTro.Controller.Core.Attributes;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using GalaSoft.MvvmLight.Helpers;

namespace SolmeBex.SolmeTro.Controller.Android.Activities
{
    /// <summary>
    /// The key ViewModelLocator.MeldungKey is how NavigationService finds and starts this activity.
    /// </summary>
    [Activity()]
    [NavigationTarget(ViewModelLocator.MeldungKey)]
    public class MeldungActivity : BaseActivity<MeldungVM>
    {
        /// <summary>
        /// The bindings are kept in fields so they live as long as the activity. A binding held
        /// only in a local variable could be collected and then stop updating its view.
        /// </summary>
        private Binding _titelBinding;
        private Binding _textBinding;
        private Binding _backgroundBinding;
        private Binding _bildBinding;
        private Binding _canOkBinding;
        private Binding _canNeinBinding;
        private Binding _canWiederholenBinding;
        private Binding _canAbbrechenBinding;

        private View _root;
        protected View Root
        {
            // If the lookup returns null, for example before the layout is set, nothing is cached
            // and the next access searches again.
            get { return _root ?? (_root = FindViewById<View>(Resource.Id.root)); }
        }

        private ImageView _imgTop;
        protected ImageView ImgTop
        {
            get { return _imgTop ?? (_imgTop = FindViewById<ImageView>(Resource.Id.imgTop)); }
        }

        private TextView _txtTitel;
        protected TextView TxtTitel
        {
            get { return _txtTitel ?? (_txtTitel = FindViewById<TextView>(Resource.Id.txtTitel)); }
        }

        private TextView _txtMeldung;
        protected TextView TxtMeldung
        {
            get { return _txtMeldung ?? (_txtMeldung = FindViewById<TextView>(Resource.Id.txtMeldung)); }
        }

        private Button _btnOK;
        protected Button BtnOK
        {
            get { return _btnOK ?? (_btnOK = FindViewById<Button>(Resource.Id.btnOK)); }
        }

        private Button _btnNein;
        protected Button BtnNein
        {
            get { return _btnNein ?? (_btnNein = FindViewById<Button>(Resource.Id.btnNein)); }
        }

        private Button _btnWiederholen;
        protected Button BtnWiederholen
        {
            get { return _btnWiederholen ?? (_btnWiederholen = FindViewById<Button>(Resource.Id.btnWiederholen)); }
        }

        private Button _btnAbbrechen;
        protected Button BtnAbbrechen
        {
            get { return _btnAbbrechen ?? (_btnAbbrechen = FindViewById<Button>(Resource.Id.btnAbbrechen)); }
        }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            // The layout has to be set before the bindings and commands below, because their views
            // are resolved from it through the lazy properties.
            SetContentView(Resource.Layout.Meldung);
            base.OnCreate(savedInstanceState);

            _titelBinding = this.SetBinding(() => VM.Titel).WhenSourceChanges(() =>
            {
                TxtTitel.Text = VM.Titel;
            });
            _textBinding = this.SetBinding(() => VM.Text).WhenSourceChanges(() =>
            {
                TxtMeldung.Text = VM.Text;
            });
            _backgroundBinding = this.SetBinding(() => VM.BackgroundColor).WhenSourceChanges(() =>
            {
                // ParseColor throws for text it cannot read. "#FF0000", for example, gives red.
                Root.SetBackgroundColor(Color.ParseColor(VM.BackgroundColor));
            });
            _bildBinding = this.SetBinding(() => VM.Bild).WhenSourceChanges(() =>
            {
                ImgTop.SetImageDrawable(VM.Bild.GetDrawable(this));
            });
            _canOkBinding = this.SetBinding(() => VM.CanOk).WhenSourceChanges(() =>
            {
                // Each of the four Can flags controls only whether its own button is shown. The
                // button's command is attached separately below.
                BtnOK.Visibility = VM.CanOk.ToVisibility();
            });
            _canNeinBinding = this.SetBinding(() => VM.CanNein).WhenSourceChanges(() =>
            {
                BtnNein.Visibility = VM.CanNein.ToVisibility();
            });
            _canWiederholenBinding = this.SetBinding(() => VM.CanWiederholen).WhenSourceChanges(() =>
            {
                BtnWiederholen.Visibility = VM.CanWiederholen.ToVisibility();
            });
            _canAbbrechenBinding = this.SetBinding(() => VM.CanAbbrechen).WhenSourceChanges(() =>
            {
                BtnAbbrechen.Visibility = VM.CanAbbrechen.ToVisibility();
            });

            // Wiring the Click event to a command keeps what each button does in the view model.
            // The activity only decides which buttons are visible.
            BtnOK.SetCommand("Click", VM.OkCommand);
            BtnNein.SetCommand("Click", VM.NeinCommand);
            BtnWiederholen.SetCommand("Click", VM.WiederholenCommand);
            BtnAbbrechen.SetCommand("Click", VM.AbbrechenCommand);

            // Closing the page, by a button or the back key, completes the task the caller awaits.
            Stopped += (sender, e) => VM.CloseCommand.Execute(null);
        }
    }
}
