/*
 * Contract for user prompts: short or long toasts, yes/no confirmations that complete with a
 * Boolean, and alerts that complete when dismissed.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Services
{
    interface IPrompt
    {
        void Toast(String msg, ToastLength length);

        Task<Boolean> Confirm(String title, String msg, String posLabel, String negLabel);

        Task<Boolean> Confirm(String title, String msg);

        Task Alert(String title, String msg);
    }

    public enum ToastLength
    {
        Short,
        Long,
    }
}
