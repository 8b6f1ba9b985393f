/*
 * Shows the message dialog and returns a task that completes with the button the user picks. It
 * fills the shared MeldungVM with title, text, colour, picture, buttons and the completion source,
 * then navigates to the dialog page. MeldungVM completes the task when the dialog closes.
 */
using SolmeBex.SolmeTro.Controller.Core.ViewModels;
using GalaSoft.MvvmLight.Views;
using System.Threading.Tasks;

namespace SolmeBex.SolmeTro.Controller.Core.Services
{
    public class MeldungService
    {
        /// <summary>
        /// Options 0 is the default, and then the dialog still shows an Ok button.
        /// </summary>
        public Task<MeldungDialogOptions> ShowMeldungAsync(string titel, string text, string backgroundColor = null, MeldungBilder bild = MeldungBilder.Standard, MeldungDialogOptions options = 0)
        {
            TaskCompletionSource<MeldungDialogOptions> tcs = new TaskCompletionSource<MeldungDialogOptions>(TaskContinuationOptions.None);

            MeldungVM meldungVM = ViewModelLocator.GetInstance<MeldungVM>();
            meldungVM.Titel = titel;
            meldungVM.Text = text;
            meldungVM.BackgroundColor = backgroundColor;
            meldungVM.Bild = bild;
            meldungVM.Options = options;
            meldungVM.Task = tcs;

            INavigationService navigationService = ViewModelLocator.GetInstance<INavigationService>();
            navigationService.NavigateTo(ViewModelLocator.MeldungKey);

            return tcs.Task;
        }
    }
}
