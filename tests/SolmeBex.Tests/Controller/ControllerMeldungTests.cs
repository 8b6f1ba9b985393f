/*
 * Checks MeldungVM, the message dialog's model. Each button must answer the waiting task once per
 * dialog, and colour, image and the Can and Has flags must follow Options. CountingNavigation
 * counts GoBack calls and can run Leaving inside GoBack, which imitates a dialog that closes while
 * its button is still navigating. The first test takes WebViewVM and MeldungVM from
 * ViewModelLocator, so logout goes through the dialog the web view model opens.
 */
using GalaSoft.MvvmLight.Views;
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SolmeBex.Tests.Controller
{
    public class ControllerMeldungTests
    {
        private class CountingNavigation : INavigationService
        {
            public int GoBacks;
            public System.Action Leaving;
            public string CurrentPageKey => null;
            /// <summary>
            /// Leaving runs after the count, still inside the GoBack call.
            /// </summary>
            public void GoBack() { GoBacks++; Leaving?.Invoke(); }
            public void NavigateTo(string pageKey) { }
            public void NavigateTo(string pageKey, object parameter) { }
        }

        [Fact]
        public void DialogClosedWithoutButtonDoesNotAnswerThePreviousOk()
        {
            // The dialog's answer reaches WebViewVM inline, as on the app's UI thread.
            SynchronizationContext.SetSynchronizationContext(null);
            CountingNavigation navigation = new CountingNavigation();
            ViewModelLocator.TryRegister<INavigationService>(navigation);
            WebViewVM webView = ViewModelLocator.GetInstance<WebViewVM>();
            MeldungVM meldung = ViewModelLocator.GetInstance<MeldungVM>();

            // Ok leaves the dialog, then logout leaves the web view.
            webView.LogoutCommand.Execute(null);
            meldung.OkCommand.Execute(null);
            meldung.CloseCommand.Execute(null);
            // The Close after Ok adds no third GoBack.
            Assert.Equal(2, navigation.GoBacks);

            // The second dialog is closed with no button. It gets no answer, in particular not the
            // earlier Ok, so logout does not leave again.
            webView.LogoutCommand.Execute(null);
            meldung.CloseCommand.Execute(null);
            Assert.Equal(2, navigation.GoBacks);
        }

        [Fact]
        public void ButtonAnswersEvenWhenLeavingClosesTheDialogAtOnce()
        {
            MeldungVM meldung = null;
            // The dialog closes during Nein's own GoBack. The answer must still reach the task.
            CountingNavigation navigation = new CountingNavigation { Leaving = () => meldung.CloseCommand.Execute(null) };
            meldung = new MeldungVM(navigation) { Task = new TaskCompletionSource<MeldungDialogOptions>() };
            meldung.NeinCommand.Execute(null);
            // Result returns at once only because Nein has already completed the task. Otherwise
            // it would block.
            Assert.Equal(MeldungDialogOptions.Nein, meldung.Task.Task.Result);
        }

        [Fact]
        public void ButtonsColourAndImageFollowTheOptions()
        {
            // The model's getters never touch navigation, so none is given.
            MeldungVM vm = new MeldungVM(null) { Options = MeldungDialogOptions.Fehler | MeldungDialogOptions.Wiederholen | MeldungDialogOptions.Ok };
            Assert.True(vm.HasFehler && vm.CanOk && vm.CanWiederholen);
            Assert.False(vm.CanNein || vm.CanAbbrechen);
            Assert.Equal("#FC1238", vm.BackgroundColor);
            Assert.Equal(MeldungBilder.Warnung, vm.Bild);

            vm.Options = MeldungDialogOptions.Nein | MeldungDialogOptions.Abbrechen;
            Assert.True(vm.CanNein && vm.CanAbbrechen);
            Assert.False(vm.HasFehler || vm.CanOk || vm.CanWiederholen);
            // Without Fehler it is green and shows Erfolg.
            Assert.Equal("#0CC13B", vm.BackgroundColor);
            Assert.Equal(MeldungBilder.Erfolg, vm.Bild);

            // With no options at all, Ok is still offered.
            vm.Options = 0;
            Assert.True(vm.CanOk);
            Assert.False(vm.CanNein || vm.CanAbbrechen || vm.CanWiederholen || vm.HasFehler);
        }

        [Fact]
        public void ExplicitColourAndImageWinAndOptionsNotifyDerivedState()
        {
            // The colour and image set here are kept although Fehler alone would give red and
            // Warnung.
            MeldungVM vm = new MeldungVM(null) { Options = MeldungDialogOptions.Fehler, BackgroundColor = "#000000", Bild = MeldungBilder.Feuer };
            Assert.Equal("#000000", vm.BackgroundColor);
            Assert.Equal(MeldungBilder.Feuer, vm.Bild);

            List<string> changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            vm.Options = MeldungDialogOptions.Ok;
            // The first argument is the superset. Each of the six names must be among the raised
            // ones, and others may be raised too.
            Assert.Subset(new HashSet<string>(changed), new HashSet<string> { "Options", "BackgroundColor", "CanOk", "CanNein", "CanAbbrechen", "CanWiederholen" });
        }
    }
}
