// Stand-in for the Android platform of Xamarin.Forms (Xamarin.Forms.Platform.Android): Forms.Init,
// the application activity with its Start/Sleep/Resume, renderers and the platform services
// that run Xamarin.Forms on the stand-in phone's main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Emulator;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static global::Android.Content.Context Context { get; private set; }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new Xamarin.Forms.Platform.Android.PlatformServices(Phone.Current.Looper);
            Device.Info = new Xamarin.Forms.Platform.Android.PhoneDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Xamarin.Forms.Platform.Android.SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        Application application;
        bool started;

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Phone.Current.Show(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!started)
            {
                started = true;
                application?.SendStart();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            application?.SendSleep();
        }

        bool resumedOnce;

        protected override void OnResume()
        {
            base.OnResume();
            if (resumedOnce)
                application?.SendResume();
            resumedOnce = true;
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);

        global::Android.Views.View View { get; }
    }

    public abstract class ViewRenderer<TElement, TNativeView> : IVisualElementRenderer
        where TElement : View where TNativeView : global::Android.Views.View
    {
        public TElement Element { get; private set; }

        public TNativeView Control { get; private set; }

        public global::Android.Content.Context Context => Forms.Context;

        public global::Android.Views.View View => Control;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = (TElement)element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
            Element.PropertyChanged += OnElementPropertyChanged;
        }

        protected void SetNativeControl(TNativeView control) => Control = control;

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Shows pushes and pops: the old page disappears, then the new one gets its renderers and
    /// appears.
    /// </summary>
    public class NavigationRenderer : IVisualElementRenderer
    {
        public NavigationPage Element { get; private set; }

        public global::Android.Content.Context Context => Forms.Context;

        /// <summary>
        /// Gives no native view, unlike the Xamarin.Forms navigation renderer, which hosts its
        /// pages in an Android view; here pages reach the screen only through Phone.Current.Attach.
        /// </summary>
        public global::Android.Views.View View => null;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (NavigationPage)element;
            OnElementChanged(new ElementChangedEventArgs<NavigationPage>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            if (e.OldElement != null)
            {
                ((INavigationPageController)e.OldElement).PushRequested -= OnPushed;
                ((INavigationPageController)e.OldElement).PopRequested -= OnPopRequested;
                e.OldElement.Popped -= OnPopped;
            }
            if (e.NewElement != null)
            {
                ((INavigationPageController)e.NewElement).PushRequested += OnPushed;
                ((INavigationPageController)e.NewElement).PopRequested += OnPopRequested;
                e.NewElement.Popped += OnPopped;
            }
        }

        void OnPushed(object sender, NavigationRequestedEventArgs e)
        {
            ((INavigationPageController)Element).Peek(1)?.SendDisappearing();
            Phone.Current.Attach(e.Page);
            // The new page appears once the platform has shown it, on the main thread, not inside
            // the push.
            Phone.Current.Looper.Post(() => e.Page.SendAppearing());
            // The push completes at once, with no transition to wait for as there is on Android.
            e.Task = Task.FromResult(true);
        }

        void OnPopRequested(object sender, NavigationRequestedEventArgs e)
        {
            e.Page.SendDisappearing();
            e.Task = Task.FromResult(true);
        }

        void OnPopped(object sender, NavigationEventArgs e)
        {
            Element.CurrentPage?.SendAppearing();
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color)
        {
            int a = (int)(color.A * 255), r = (int)(color.R * 255), g = (int)(color.G * 255), b = (int)(color.B * 255);
            return new global::Android.Graphics.Color((a << 24) | (r << 16) | (g << 8) | b);
        }
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// Gives an empty dictionary, while the Android provider fills in the device text styles,
        /// so style keys looked up here find nothing.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class PhoneDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// Fixed screen figures, unlike Android, where they come from the device's display metrics.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    class PlatformServices : IPlatformServices
    {
        readonly MainLooper looper;

        public PlatformServices(MainLooper looper)
        {
            this.looper = looper;
        }

        public bool IsInvokeRequired => !looper.IsMainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always light, whatever the system setting, unlike Android, which follows the night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => looper.Post(action);

        public Ticker CreateTicker() => new PhoneTicker(looper);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            // Fixed sizes that ignore the element type and useOldSizes, both of which Android's
            // version consults.
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Opens the URI's local path as a file instead of downloading it over HTTP as Android
        /// does, so only file URIs work.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(File.OpenRead(uri.LocalPath));

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Does nothing, where Android would open the URI in another app.
        /// </summary>
        public void OpenUriAction(Uri uri)
        {
        }

        /// <summary>
        /// Ticks on the main thread in real time for as long as the callback returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            void Tick()
            {
                if (callback())
                    looper.Post(Tick, interval);
            }
            looper.Post(Tick, interval);
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every native view measures 100 by 40, rather than being measured by Android.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));
    }

    class PhoneTicker : Ticker
    {
        readonly MainLooper looper;
        bool enabled;

        public PhoneTicker(MainLooper looper)
        {
            this.looper = looper;
        }

        protected override void EnableTimer()
        {
            enabled = true;
            void Tick()
            {
                if (!enabled)
                    return;
                SendSignals();
                looper.Post(Tick, TimeSpan.FromMilliseconds(16));
            }
            looper.Post(Tick, TimeSpan.FromMilliseconds(16));
        }

        protected override void DisableTimer() => enabled = false;
    }
}
