/*
 * Bootstraps the app: the constructor records the starting thread, picks metric or standard units
 * from the device region, sets the main page, and fills static fields with the billing service and
 * a shared analytics manager for other code to use. On start and on resume it connects to billing
 * and credits earlier purchases. On sleep it drops the connection, so each resume reconnects
 * first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Globalization;

using Xamarin.Forms;
using SQLite;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

using Welvenix.Werk.CrossPlatform.Pages;
using Welvenix.Werk.CrossPlatform.Services;
using Welvenix.Werk.CrossPlatform.Utils;
using Newtonsoft.Json;
using Amazon.MobileAnalytics;
using Amazon.CognitoIdentity;
using Amazon;
using Amazon.MobileAnalytics.MobileAnalyticsManager;

namespace Welvenix.Werk.CrossPlatform
{
	public class App : Application
	{
        #region public static stuff
        public static Units Units;
        public static IInAppBilling InAppBilling;

        public static MobileAnalyticsManager AnalyticsManager;

        public static readonly string MapBoxApiKey = @"YOUR_MAPBOX_ACCESS_TOKEN";

        public static EventArgs SaveInstanceStateEventArgs { get; internal set; }

        #endregion

        public App()
		{
            // Runs first, so the helper has this thread's id before the page and services are
            // created.
            ThreadHelper.Initialize(Environment.CurrentManagedThreadId);
            
            Units = RegionInfo.CurrentRegion.IsMetric ? Units.Metric : Units.Standard;
            MainPage = new MDPage();
            Welvenix.Werk.CrossPlatform.App.InAppBilling = DependencyService.Get<IInAppBilling>();

            var config = new MobileAnalyticsManagerConfig();
            config.AllowUseDataNetwork = true;
            // Credentials come from a Cognito identity pool. The pool and analytics both use US
            // East 1, and events may be sent over mobile data.
            AnalyticsManager = MobileAnalyticsManager.GetOrCreateInstance(
                "YOUR_MOBILE_ANALYTICS_APP_ID",
                new CognitoAWSCredentials(
                    "YOUR_COGNITO_IDENTITY_POOL_ID",
                    RegionEndpoint.USEast1
                    ),
                RegionEndpoint.USEast1,
                config
                );
		}

		/// <summary>
		/// The task isn't awaited, so start-up goes on while purchases are checked.
		/// </summary>
		protected override void OnStart ()
		{
			// Handle when your app starts

            CheckPurchases();
		}

		protected override void OnSleep ()
		{
			// Handle when your app sleeps
            if(Welvenix.Werk.CrossPlatform.App.InAppBilling.IsConnected)
            {
                Welvenix.Werk.CrossPlatform.App.InAppBilling.Disconnect();
            }
		}

		protected override void OnResume ()
		{
			// Handle when your app resumes

            CheckPurchases();
		}

        /// <summary>
        /// The callback adds the reported credits to the ClientCredits entry in device storage,
        /// starting from 0 if the entry is absent; for example, stored "5" plus 3 credits is saved
        /// as "8".
        /// </summary>
        protected async Task CheckPurchases()
        {
            // Billing exceptions thrown while connecting reach the outer handler and are ignored,
            // leaving stored credits unchanged.
            try
            {
                if (!Welvenix.Werk.CrossPlatform.App.InAppBilling.IsConnected)
                    await Welvenix.Werk.CrossPlatform.App.InAppBilling.Connect();

                try
                {
                    // Check for previous purchases
                    if (Welvenix.Werk.CrossPlatform.App.InAppBilling.IsConnected)
                        Welvenix.Werk.CrossPlatform.App.InAppBilling.CheckForPurchases(
                            (int credits) =>
                            {
                                var storage = DependencyService.Get<IDeviceStorage>();
                                double currentCredits = 0;
                                if (storage.Contains("ClientCredits"))
                                    currentCredits = Int32.Parse(storage["ClientCredits"]);

                                currentCredits += credits;

                                storage["ClientCredits"] = $"{currentCredits}";
                            });
                }
                catch (InAppBillingException bex)
                {
                    // Errors while reading purchases are instead shown to the user, since those
                    // purchases could not be credited.
                    await DependencyService.Get<IPrompt>().Alert(null, $"You've made purchases we weren't able to make available in the app. Please contact support@app.example to fix this.");
                }
            }
            catch (InAppBillingException bex)
            {
                // Play Store not available / installed
            }

        }
	}
}
