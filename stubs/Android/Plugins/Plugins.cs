// Stand-ins for Plugin.CurrentActivity, Plugin.Permissions, Google Play services base
// (Android.Gms.Common), AWSSDK.CognitoIdentity and AWSSDK.MobileAnalytics: plain, nothing is sent
// anywhere. Play services are available; no permission request is pending; the analytics manager
// keeps its session flag and events in memory, one manager per app id.
using System;
using System.Collections.Generic;

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public Android.App.Activity Activity { get; set; }
    }
}

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Android.Content.Context context) => ConnectionResult.Success;

        /// <summary>
        /// The error code and request code are ignored, and the dialog is a new empty one.
        /// </summary>
        public Android.App.Dialog GetErrorDialog(Android.App.Activity activity, int errorCode, int requestCode) => new Android.App.Dialog();
    }
}

namespace Amazon.CognitoIdentity
{
    public class CognitoAWSCredentials
    {
        public CognitoAWSCredentials(string identityPoolId, Amazon.RegionEndpoint region)
        {
        }
    }
}

namespace Amazon.MobileAnalytics.MobileAnalyticsManager
{
    public class MobileAnalyticsManagerConfig
    {
        public bool AllowUseDataNetwork { get; set; }
    }

    public class MonetizationEvent
    {
        public double Quantity { get; set; }
        public double ItemPrice { get; set; }
        public string ProductId { get; set; }
        public string ItemPriceFormatted { get; set; }
        public string Store { get; set; }
        public string TransactionId { get; set; }
        public string Currency { get; set; }
    }

    public class MobileAnalyticsManager
    {
        static readonly Dictionary<string, MobileAnalyticsManager> Instances = new Dictionary<string, MobileAnalyticsManager>();

        /// <summary>
        /// Only appId picks the manager; credentials, region and config are ignored, and a second
        /// call with the same appId returns the first manager with its session flag and events.
        /// </summary>
        public static MobileAnalyticsManager GetOrCreateInstance(string appId, Amazon.CognitoIdentity.CognitoAWSCredentials credentials, Amazon.RegionEndpoint regionEndpoint, MobileAnalyticsManagerConfig maConfig)
        {
            lock (Instances)
            {
                if (!Instances.TryGetValue(appId, out var manager))
                    Instances[appId] = manager = new MobileAnalyticsManager();
                return manager;
            }
        }

        internal static void Reset()
        {
            lock (Instances)
                Instances.Clear();
        }

        /// <summary>
        /// True while a session runs; a new manager's session starts on the first resume.
        /// </summary>
        public bool SessionActive { get; private set; }

        public List<object> Events { get; } = new List<object>();

        public void PauseSession() => SessionActive = false;

        public void ResumeSession() => SessionActive = true;

        public void RecordEvent(MonetizationEvent e)
        {
            lock (Events)
                Events.Add(e);
        }
    }
}
