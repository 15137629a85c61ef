// Stand-in for Android.App, Android.Content.PM, Android.Widget, Android.Text, Android.Graphics and
// Android.OS.Build of Mono.Android: the activity with its lifecycle callbacks, dialogs and toasts
// that the stand-in phone (Android.Emulator.Phone) puts on its screen.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Emulator;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Activity : Android.Content.Context
    {
        public ActionBar ActionBar { get; } = new ActionBar();

        public Android.Views.IWindowManager WindowManager { get; } = new Android.Views.WindowManager();

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        public void StartActivityForResult(Android.Content.Intent intent, int requestCode)
        {
            Phone.Current.StartActivityForResult(this, intent, requestCode);
        }

        // The phone drives the lifecycle through these, as the system does.
        internal void PerformCreate(Android.OS.Bundle bundle) => OnCreate(bundle);
        internal void PerformStart() => OnStart();
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformActivityResult(int requestCode, Result resultCode, Android.Content.Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public class ActionBar
    {
        public float Elevation { get; set; }

        /// <summary>
        /// Both setters ignore their drawable, so the bar's look never changes, unlike on Android.
        /// </summary>
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon) { }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public class Dialog : Java.Lang.Object
    {
        internal string Title;
        internal string Message;
        internal readonly List<(string label, EventHandler<DialogClickEventArgs> handler)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        /// <summary>
        /// Raised when the back key dismisses the dialog instead of a button.
        /// </summary>
        public event EventHandler CancelEvent;

        public void Show()
        {
            Phone.Current.ShowDialog(this);
        }

        internal void Cancel() => CancelEvent?.Invoke(this, EventArgs.Empty);
    }

    public class AlertDialog : Dialog
    {
        public class Builder
        {
            readonly AlertDialog dialog = new AlertDialog();
            EventHandler<DialogClickEventArgs> positive, negative;
            string positiveLabel, negativeLabel;

            public Builder(Android.Content.Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetView(Android.Views.View view)
            {
                // Keeps only a TextView's text, as the message, where Android would show the view
                // itself; any other view leaves the message null.
                dialog.Message = (view as Android.Widget.TextView)?.TextFormatted?.ToString();
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                positiveLabel = text;
                positive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                negativeLabel = text;
                negative = handler;
                return this;
            }

            public AlertDialog Show()
            {
                // Reuses one dialog with rebuilt buttons, so calling Show twice yields the same
                // object, whereas Android's builder creates a new dialog each time.
                dialog.Buttons.Clear();
                if (negativeLabel != null)
                    dialog.Buttons.Add((negativeLabel, negative));
                if (positiveLabel != null)
                    dialog.Buttons.Add((positiveLabel, positive));
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        M = 23,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always API 23, whatever the host, where Android reports the device's own level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Context and duration are ignored; Android keeps the toast up for a short or long time
        /// according to the duration.
        /// </summary>
        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast(text);

        public void Show()
        {
            Phone.Current.ShowToast(text);
        }
    }

    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context)
        {
        }

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        public bool Clickable { get; set; }

        public Java.Lang.ICharSequence TextFormatted { get; set; }
    }
}

namespace Java.Lang
{
    public interface ICharSequence
    {
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public static class Html
    {
        class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;

            public Spanned(string text)
            {
                this.text = text;
            }

            public override string ToString() => text;
        }

        /// <summary>
        /// Plain text of an HTML fragment: tags dropped, block ends turned into line breaks and the
        /// common entities decoded.
        /// </summary>
        public static ISpanned FromHtml(string source) => new Spanned(PlainText(source));

        /// <summary>
        /// Unlike Android's Html.fromHtml, which keeps styling and link spans, the result carries
        /// none, so links in it cannot be followed.
        /// </summary>
        internal static string PlainText(string html)
        {
            var s = Regex.Replace(html, @"<(head|script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<(br|/p|/h\d|/li|/div|/title)[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]+>", "");
            s = System.Net.WebUtility.HtmlDecode(s);
            var lines = new List<string>();
            foreach (var line in s.Split('\n'))
            {
                var t = Regex.Replace(line, @"\s+", " ").Trim();
                if (t.Length > 0)
                    lines.Add(t);
            }
            return string.Join("\n", lines);
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    public class LinkMovementMethod : IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public int ToArgb() => argb;
    }

    public class Point : Java.Lang.Object
    {
        public int X;
        public int Y;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
    }
}

namespace Android.Views
{
    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    class WindowManager : IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>
    /// A portrait screen of 1080 by 1920 pixels.
    /// </summary>
    public class Display : Java.Lang.Object
    {
        public void GetSize(Android.Graphics.Point outSize)
        {
            outSize.X = 1080;
            outSize.Y = 1920;
        }
    }
}
