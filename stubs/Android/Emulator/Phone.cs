// The stand-in phone: runs an activity on the main looper with Android's lifecycle, shows the
// Xamarin.Forms pages with their renderers, puts dialogs, toasts and the contact picker on its
// screen, and takes a user's input as text commands (see README.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Android.Emulator
{
    public sealed class Phone
    {
        static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(250);

        public static Phone Current { get; private set; }

        public MainLooper Looper { get; } = new MainLooper();

        public Activity Activity { get; private set; }

        public bool Ended { get; private set; }

        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal readonly List<string> Toasts = new List<string>();
        internal (Activity activity, int requestCode)? Picker;
        internal Cell HeldCell;
        internal int CrashesShown;
        bool finishing;

        readonly ConditionalWeakTable<Element, IVisualElementRenderer> renderers = new ConditionalWeakTable<Element, IVisualElementRenderer>();

        /// <summary>
        /// A fresh process: the phone's and the libraries' static state is new, then the system
        /// creates the activity and takes it through OnCreate(null), OnStart and OnResume.
        /// </summary>
        public static Phone Start(Type activityType)
        {
            Current?.Looper.Quit();
            ResetProcess();
            var phone = Current = new Phone();
            phone.Looper.Invoke(() =>
            {
                phone.Activity = (Activity)Activator.CreateInstance(activityType);
                phone.Activity.PerformCreate(null);
                phone.Activity.PerformStart();
                phone.Activity.PerformResume();
            });
            phone.Looper.WaitIdle(Quiet);
            return phone;
        }

        /// <summary>
        /// Starts the activity, prints the screen, then runs each input line and prints the screen
        /// again; ends the activity at `quit` or at the end of the input.
        /// </summary>
        public static void Run(Type activityType, TextReader input, TextWriter output)
        {
            var phone = Start(activityType);
            output.WriteLine(phone.Screen());
            string line;
            while (!phone.Ended && (line = input.ReadLine()) != null)
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                output.WriteLine("> " + line.Trim());
                output.WriteLine(phone.Send(line));
                output.Flush();
            }
            if (!phone.Ended)
                phone.End();
        }

        static void ResetProcess()
        {
            // The app's data folder (SpecialFolder.Personal) is $HOME, as an app's files folder is
            // its own on Android.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Environment.GetEnvironmentVariable("HOME"));
            Plugin.Geolocator.CrossGeolocator.Reset();
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = null;
            Amazon.MobileAnalytics.MobileAnalyticsManager.MobileAnalyticsManager.Reset();
            Xamarin.InAppBilling.Store.Reset();
            Application.Current = null;
            // DependencyService keeps the services it made for the process that started it.
            var ds = typeof(DependencyService);
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            ds.GetField("s_initialized", flags).SetValue(null, false);
            ((IList)ds.GetField("DependencyTypes", flags).GetValue(null)).Clear();
            ((IDictionary)ds.GetField("DependencyImplementations", flags).GetValue(null)).Clear();
        }

        public string Screen() => Looper.Invoke(() => new Screen(this).Render());

        /// <summary>
        /// Runs one input command, waits until the main thread has settled and returns the screen.
        /// </summary>
        public string Send(string command)
        {
            var line = command.Trim();
            var verb = line.Split(' ')[0].ToLowerInvariant();
            var rest = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
            string note = null;
            switch (verb)
            {
                case "quit":
                    End();
                    return "(the app has ended)";
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, CultureInfo.InvariantCulture)));
                    break;
                default:
                    note = Looper.Invoke(() => Execute(verb, rest));
                    break;
            }
            if (finishing)
                End();
            if (Ended)
                return "(the app has ended)";
            Looper.WaitIdle(Quiet);
            var screen = Screen();
            return note == null ? screen : note + "\n" + screen;
        }

        public void End()
        {
            if (Ended)
                return;
            Looper.Invoke(() =>
            {
                Activity.PerformPause();
                Activity.PerformStop();
                Activity.PerformDestroy();
            });
            Looper.WaitIdle(Quiet);
            Ended = true;
            Looper.Quit();
        }

        string Execute(string verb, string rest)
        {
            var screen = new Screen(this);
            string first = rest.Split(' ')[0];
            string after = rest.Length > first.Length ? rest.Substring(first.Length).Trim() : "";
            switch (verb)
            {
                case "tap": return screen.Tap(rest);
                case "hold": return screen.Hold(rest);
                case "type": return screen.Type(first, after);
                case "pick": return screen.Pick(first, after);
                case "toggle": return screen.Toggle(rest);
                case "menu":
                    if (Application.Current?.MainPage is MasterDetailPage md)
                        md.IsPresented = true;
                    return null;
                case "back": return Back();
                case "gps":
                    var parts = rest.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    Plugin.Geolocator.CrossGeolocator.Device.Fix(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
                    return null;
                case "sleep":
                    Activity.PerformPause();
                    Activity.PerformStop();
                    return "(the app is in the background)";
                case "resume":
                    Activity.PerformRestart();
                    Activity.PerformStart();
                    Activity.PerformResume();
                    return null;
                default:
                    return $"unknown command: {verb} (tap, hold, type, pick, toggle, menu, back, gps, wait, sleep, resume, quit)";
            }
        }

        string Back()
        {
            if (Dialogs.Count > 0)
            {
                var dialog = Dialogs[Dialogs.Count - 1];
                Dialogs.Remove(dialog);
                dialog.Cancel();
                return null;
            }
            if (Picker is var (activity, code))
            {
                Picker = null;
                Looper.Post(() => activity.PerformActivityResult(code, Result.Canceled, null));
                return null;
            }
            if (HeldCell != null)
            {
                HeldCell = null;
                return null;
            }
            var page = Application.Current?.MainPage;
            if (page is MasterDetailPage md && md.IsPresented)
            {
                md.IsPresented = false;
                return null;
            }
            if (page != null && page.SendBackButtonPressed())
                return null;
            // Back on the first page finishes the activity.
            finishing = true;
            return null;
        }

        internal void Show(Application application)
        {
            var page = application.MainPage;
            Attach(page);
            page.SendAppearing();
            if (page is MasterDetailPage md)
                md.Detail.SendAppearing();
        }

        /// <summary>
        /// Creates the registered renderer of the element and of everything in it, and of what is
        /// added to it later.
        /// </summary>
        internal void Attach(Element root)
        {
            if (root.Parent == null || !renderers.TryGetValue(root, out _))
                root.DescendantAdded += (s, e) => CreateRenderer(e.Element);
            CreateRenderer(root);
            foreach (var e in root.Descendants())
                CreateRenderer(e);
        }

        void CreateRenderer(Element element)
        {
            if (!(element is VisualElement ve) || renderers.TryGetValue(element, out _))
                return;
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(ve);
            if (renderer == null)
                return;
            renderers.Add(element, renderer);
            renderer.SetElement(ve);
        }

        internal IVisualElementRenderer RendererOf(Element element) => renderers.TryGetValue(element, out var r) ? r : null;

        internal void StartActivityForResult(Activity activity, Intent intent, int requestCode)
        {
            if (intent.Action == Intent.ActionPick && Android.Provider.ContactsContract.Contacts.ContentUri.Equals(intent.Data))
            {
                Picker = (activity, requestCode);
                return;
            }
            if (intent.Action == Xamarin.InAppBilling.InAppBillingHandler.PurchaseAction)
            {
                var result = Xamarin.InAppBilling.Store.Purchase(intent);
                Looper.Post(() => activity.PerformActivityResult(requestCode, result, intent));
                return;
            }
            // On Android, starting an activity for an intent that nothing handles throws
            // ActivityNotFoundException; here the call returns normally and only a toast appears.
            Toasts.Add("No app can handle this action: " + intent.Action);
        }

        internal void PickContact(AddressBook.Entry entry)
        {
            var (activity, code) = Picker.Value;
            Picker = null;
            var data = new Intent(Intent.ActionPick, Android.Net.Uri.Parse(Android.Provider.ContactsContract.Contacts.ContentUri + "/" + entry.Id));
            Looper.Post(() => activity.PerformActivityResult(code, Result.Ok, data));
        }

        internal void ShowDialog(Dialog dialog) => Looper.Invoke(() => Dialogs.Add(dialog));

        internal void ShowToast(string text) => Looper.Invoke(() => Toasts.Add(text));
    }
}
