/*
 * Sets up Adjust attribution tracking when the Android process starts, making this application
 * object the receiver of every Adjust callback and attaching the Firebase app instance ID and the
 * device's secure Android ID as session callback parameters. The Firebase ID is also stored in the
 * shared constants.fbid field for other code to read. A nested lifecycle observer forwards
 * activity pause and resume events to Adjust, so session timing follows whichever activity is in
 * the foreground.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Com.Adjust.Sdk;
using Android.Provider;
using Firebase.Analytics;

namespace Belvera
{
    [Application(AllowBackup = true)]
    public class RacingAppComponent : Application, IOnAttributionChangedListener, IOnSessionTrackingFailedListener, IOnSessionTrackingSucceededListener, IOnEventTrackingFailedListener, IOnEventTrackingSucceededListener, IOnDeeplinkResponseListener
    {
        /// <summary>
        /// Xamarin.Android calls this to build the managed wrapper around the existing Java
        /// application object; it only hands the handle and ownership flag to the base class.
        /// </summary>
        public RacingAppComponent(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override async void OnCreate()
        {
            base.OnCreate();

            AdjustConfig config = new AdjustConfig(this, "YOUR_ADJUST_APP_TOKEN", AdjustConfig.EnvironmentProduction);
            config.SetLogLevel(LogLevel.Verbose);

            // Lets Adjust keep sending tracking packages while the app is in the background.
            config.SetSendInBackground(true); 


            config.SetOnAttributionChangedListener(this);

            // Set up listener callback for session tracking (optional).
            config.SetOnSessionTrackingFailedListener(this);
            config.SetOnSessionTrackingSucceededListener(this);

            // Set up listener callback for event tracking (optional).
            config.SetOnEventTrackingFailedListener(this);
            config.SetOnEventTrackingSucceededListener(this);

            // Set up listener callback for deep link (optional).
            config.SetOnDeeplinkResponseListener(this);

            // Every option and listener is set on config before this call hands it to Adjust.
            Adjust.OnCreate(config);
            // The await returns control to the caller, so OnCreate finishes before the ID arrives,
            // and the callback parameters and lifecycle registration below run only after the
            // Firebase task completes.
            constants.fbid = await FirebaseAnalytics.GetInstance(this).GetAppInstanceId();
            Adjust.AddSessionCallbackParameter("Firebase_App_InstanceId", constants.fbid);
            Adjust.AddSessionCallbackParameter("App_To_Adjust_DeviceId", Settings.Secure.GetString(this.ContentResolver,
               Settings.Secure.AndroidId));
            // Activity pause and resume events reach Adjust only from this registration onward.
            RegisterActivityLifecycleCallbacks(new ActivityLifecycleCallbacks());
        }

        public void OnAttributionChanged(AdjustAttribution attribution)
        {
        }

        // Listener implementations
        public void OnFinishedSessionTrackingFailed(AdjustSessionFailure sessionFailure)
        {
            // Session tracking failed.
        }

        public void OnFinishedSessionTrackingSucceeded(AdjustSessionSuccess sessionSuccess)
        {
            // Session tracking succeeded.
        }

        public void OnFinishedEventTrackingFailed(AdjustEventFailure eventFailure)
        {
            // Event tracking failed.
        }

        public void OnFinishedEventTrackingSucceeded(AdjustEventSuccess eventSuccess)
        {
            // Event tracking succeeded.
        }

        /// <summary>
        /// Returning false tells Adjust not to open the received deferred deeplink itself.
        /// </summary>
        public bool LaunchReceivedDeeplink(Uri deeplink)
        {
            return false;
        }

        /// <summary>
        /// Registered on the application, so every activity's pause and resume reach Adjust without
        /// per-activity code; the remaining lifecycle callbacks do nothing.
        /// </summary>
        private class ActivityLifecycleCallbacks : Java.Lang.Object, Android.App.Application.IActivityLifecycleCallbacks
        {
            public void OnActivityPaused(Activity activity)
            {
                Adjust.OnPause();
            }

            public void OnActivityResumed(Activity activity)
            {
                Adjust.OnResume();
            }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
            }

            public void OnActivityDestroyed(Activity activity)
            {
            }

            public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
            {
            }

            public void OnActivityStarted(Activity activity)
            {
            }

            public void OnActivityStopped(Activity activity)
            {
            }
        }
    }

}
