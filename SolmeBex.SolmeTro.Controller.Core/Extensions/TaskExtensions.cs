using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SolmeBex.SolmeTro.Controller.Core.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>Transfers the CompletionEvent to the TaskCompletionSource after the specified delegate has been executed.</summary>
        /// <typeparam name="T">
        /// The type of the Task Result.
        /// </typeparam>
        public static void TransferCompletion<T>(this TaskCompletionSource<T> tcs, AsyncCompletedEventArgs e, Func<T> getResult)
        {
            // Events raised for other operations carry a different UserState and are ignored, so
            // one handler can serve several calls.
            if (e.UserState != tcs)
                return;

            // Try-variants are used so a source already completed is left as is.
            if (e.Cancelled)
                tcs.TrySetCanceled();
            else if (e.Error != null)
                tcs.TrySetException(e.Error);
            else
                tcs.TrySetResult(getResult());
        }
    }
}
