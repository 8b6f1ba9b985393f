/*
 * Runs the login screen and keeps its portal spinner, user-name and password fields and
 * save-password checkbox in step with a LoginVM in both directions. OnCreate sets the layout
 * first, fills the spinner from VM.PortalList, then uses MvvmLight bindings to copy view-model
 * values into the widgets and widget events to copy user edits back. The login button runs
 * VM.LoginCommand.
 */
using Android.App;
using Android.Widget;
using SolmeBex.SolmeTro.Controller.Android.Extensions;
using SolmeBex.SolmeTro.Controller.Core.Attributes;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using GalaSoft.MvvmLight.Helpers;

namespace SolmeBex.SolmeTro.Controller.Android.Activities
{
    /// <summary>
    /// MainLauncher makes this the activity Android opens from the launcher, and NavigationTarget
    /// ties it to ViewModelLocator.LoginKey.
    /// </summary>
    [Activity(MainLauncher = true)]
    [NavigationTarget(ViewModelLocator.LoginKey)]
    public class LoginActivity : BaseActivity<LoginVM>
    {
        private Binding _showPortalBinding;
        private Binding _portalBinding;
        private Binding _usernameBinding;
        private Binding _passwordBinding;
        private Binding _savePasswordBinding;

        private Spinner _ddlPortal;
        /// <summary>
        /// Each view property finds its widget on first read and caches it in the field beside it;
        /// a null result is not kept, so a lookup made before the layout exists is retried on the
        /// next read.
        /// </summary>
        protected Spinner DdlPortal
        {
            get { return _ddlPortal ?? (_ddlPortal = FindViewById<Spinner>(Resource.Id.ddlPortal)); }
        }

        private EditText _editBenutzer;
        protected EditText EditBenutzer
        {
            get { return _editBenutzer ?? (_editBenutzer = FindViewById<EditText>(Resource.Id.editBenutzer)); }
        }

        private EditText _editPasswort;
        protected EditText EditPasswort
        {
            get { return _editPasswort ?? (_editPasswort = FindViewById<EditText>(Resource.Id.editPasswort)); }
        }

        private CheckBox _chkSavePasswort;
        protected CheckBox ChkSavePasswort
        {
            get { return _chkSavePasswort ?? (_chkSavePasswort = FindViewById<CheckBox>(Resource.Id.chkSavePasswort)); }
        }

        private Button _btnLogin;
        protected Button BtnLogin
        {
            get { return _btnLogin ?? (_btnLogin = FindViewById<Button>(Resource.Id.btnLogin)); }
        }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            // The layout must be set before any view property is read, because FindViewById
            // searches it.
            SetContentView(Resource.Layout.Login);
            base.OnCreate(savedInstanceState);

            // Spinner positions follow the order of VM.PortalList, which is what
            // PortalSelectedIndex counts in.
            DdlPortal.Adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, VM.PortalList);

            // The view model's values show in the views; the bindings are kept in fields so they
            // stay alive.
            _showPortalBinding = this.SetBinding(() => VM.ShowPortalDDL).WhenSourceChanges(() =>
            {
                DdlPortal.Visibility = VM.ShowPortalDDL.ToVisibility();
            });
            _portalBinding = this.SetBinding(() => VM.PortalSelectedIndex).WhenSourceChanges(() =>
            {
                DdlPortal.SetSelection(VM.PortalSelectedIndex);
            });
            _usernameBinding = this.SetBinding(() => VM.Username).WhenSourceChanges(() =>
            {
                EditBenutzer.Text = VM.Username;
            });
            _passwordBinding = this.SetBinding(() => VM.Password).WhenSourceChanges(() =>
            {
                EditPasswort.Text = VM.Password;
            });
            _savePasswordBinding = this.SetBinding(() => VM.SavePassword).WhenSourceChanges(() =>
            {
                ChkSavePasswort.Checked = VM.SavePassword;
            });

            // The views also report the values shown by the bindings; only what differs from the
            // view model is handed on, since every assignment to Username or Password drops the
            // saved password and a new portal clears the password.
            DdlPortal.ItemSelected += (sender, e) =>
            {
                // Example: the binding calls SetSelection(2) with PortalSelectedIndex already 2,
                // the spinner reports position 2, and nothing is written back.
                if (e.Position != VM.PortalSelectedIndex)
                    VM.PortalSelectedIndex = e.Position;
            };
            EditBenutzer.TextChanged += (sender, e) =>
            {
                // e.Text is a character sequence, so it is joined into a string; a null Username
                // counts as empty, so an empty field leaves a null value untouched.
                string text = string.Concat(e.Text);
                if (text != (VM.Username ?? string.Empty))
                    VM.Username = text;
            };
            EditPasswort.TextChanged += (sender, e) =>
            {
                string text = string.Concat(e.Text);
                if (text != (VM.Password ?? string.Empty))
                    VM.Password = text;
            };
            ChkSavePasswort.CheckedChange += (sender, e) =>
            {
                if (e.IsChecked != VM.SavePassword)
                    VM.SavePassword = e.IsChecked;
            };

            // A click on the button executes LoginCommand.
            BtnLogin.SetCommand("Click", VM.LoginCommand);
        }
    }
}
