/*
 * Shows Android alert and confirm dialogs and toasts for shared code via Xamarin.Forms
 * DependencyService. Alert and Confirm build an AlertDialog, show it on the main thread, then
 * await a started task that blocks in Monitor.Wait on a local signal object until a button or
 * cancel handler sets a flag and pulses it. The flag is checked before waiting, so a tap that
 * lands before the wait still lets the task finish.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Android.App;
using Welvenix.Werk.CrossPlatform.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Welvenix.Werk.Droid.Services.Prompt))]

namespace Welvenix.Werk.Droid.Services
{
	class Prompt : IPrompt
    {
        public Prompt()
        {
        }

        public async Task Alert(string title, string msg)
        {
            var alert = new AlertDialog.Builder(Forms.Context);
            var signal = new object();
            var buttonTapped = false;
            if (title != null)
                alert.SetTitle(title);
            if (msg != null)
                alert.SetMessage(msg);
            // Tapping Ok and cancelling the dialog both finish the alert in the same way.
            alert.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                lock (signal)
                {
                    buttonTapped = true;
                    System.Threading.Monitor.Pulse(signal);
                }
            });
            // Show must run on the UI thread; the cancel handler is attached to the dialog Show
            // returns, so dismissal by cancelling also releases the wait.
            Device.BeginInvokeOnMainThread(() => alert.Show().CancelEvent += (senderAlert, args) =>
            {
                lock (signal)
                {
                    buttonTapped = true;
                    System.Threading.Monitor.Pulse(signal);
                }
            });
            // The blocking wait runs inside a started task, so Alert itself awaits instead of
            // blocking its caller.
            await Task.Factory.StartNew(() =>
            {
                lock (signal)
                {
                    if (!buttonTapped)
                        System.Threading.Monitor.Wait(signal);
                }
            });
        }

		/// <summary>
		/// Uses Ok and Cancel as the button labels.
		/// </summary>
		public async Task<bool> Confirm(string title, string msg) =>
			await Confirm(title, msg, "Ok", "Cancel");

        public async Task<bool> Confirm(string title, string msg, string posLabel, string negLabel)
        {
            var alert = new AlertDialog.Builder(Forms.Context);
            var signal = new object();
            var buttonTapped = false;
            var result = false;
            if (title != null)
                alert.SetTitle(title);
            if (msg != null)
            {
                // The message is rendered as HTML in a TextView with LinkMovementMethod so links
                // in it can be tapped; a null msg shows no body.
                var html = new Android.Widget.TextView(Forms.Context)
                {
                    MovementMethod = Android.Text.Method.LinkMovementMethod.Instance,
                    Clickable = true,
                    Id = 0,
                    TextFormatted = Android.Text.Html.FromHtml(msg),
                };
                html.SetPadding(10, 10, 10, 10);
                alert.SetView(html);
            }
            alert.SetPositiveButton(posLabel, (senderAlert, args) =>
            {
                lock (signal)
                {
                    result = true;
                    buttonTapped = true;
                    System.Threading.Monitor.Pulse(signal);
                }
            });
            // The negative button and cancelling both resolve to false.
            alert.SetNegativeButton(negLabel, (senderAlert, args) =>
            {
                lock (signal)
                {
                    result = false;
                    buttonTapped = true;
                    System.Threading.Monitor.Pulse(signal);
                }
            });
            Device.BeginInvokeOnMainThread(() => alert.Show().CancelEvent += (senderAlert, args) =>
            {
                lock (signal)
                {
                    result = false;
                    buttonTapped = true;
                    System.Threading.Monitor.Pulse(signal);
                }
            });
            await Task.Factory.StartNew(() =>
            {
                lock (signal)
                {
                    if (!buttonTapped)
                        System.Threading.Monitor.Wait(signal);
                }
            });
            // result is written under signal before the pulse, so its value is settled once the
            // wait ends.
            return result;
        }

		/// <summary>
		/// Maps the shared ToastLength to Android's; any value other than Short shows a long toast.
		/// </summary>
		public void Toast(string msg, ToastLength length)
        {
            Android.Widget.Toast.MakeText(Forms.Context, msg, length == ToastLength.Short ? Android.Widget.ToastLength.Short : Android.Widget.ToastLength.Long).Show();
        }
    }
}
