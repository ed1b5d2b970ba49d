/*
 * Tests that build the app the way Android would, call OnCreate, and then read the static state
 * that the Adjust and Android stubs keep, checking Adjust setup, session tagging, lifecycle
 * forwarding, deep-link handling and the link store. Each test calls Start anew, but Adjust's
 * config, its callback parameters and the shared-preferences files live in static fields, so
 * values from one test can still be seen in the next.
 */
using System;
using System.Linq;
using Android.App;
using Android.Provider;
using Android.Runtime;
using Belvera;
using Com.Adjust.Sdk;
using Xunit;

public class AppTests
{
    static RacingAppComponent Start()
    {
        var app = new RacingAppComponent(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        app.OnCreate();
        return app;
    }

    [Fact]
    public void StartConfiguresAdjustAndTagsSessions()
    {
        var app = Start();
        var config = Adjust.Config;
        Assert.Equal(("YOUR_ADJUST_APP_TOKEN", AdjustConfig.EnvironmentProduction, LogLevel.Verbose, true),
            (config.AppToken, config.Environment, config.LogLevel, config.SendInBackground));
        // Exactly six listener slots are expected, and every one of them must be the app object
        // itself.
        Assert.Equal(Enumerable.Repeat<object>(app, 6), config.Listeners);
        // The stub's Android ID is random for each process, so the expected value is read back
        // through Settings rather than written as a fixed string.
        Assert.Equal(Settings.Secure.GetString(app.ContentResolver, Settings.Secure.AndroidId), Adjust.SessionCallbackParameters["App_To_Adjust_DeviceId"]);
        Assert.NotEmpty(constants.fbid);
        Assert.Equal(constants.fbid, Adjust.SessionCallbackParameters["Firebase_App_InstanceId"]);
    }

    [Fact]
    public void ActivityResumeAndPauseReachAdjust()
    {
        var app = Start();
        var activity = new Activity();
        app.DispatchActivityResumed(activity);
        Assert.True(Adjust.IsSessionRunning);
        app.DispatchActivityPaused(activity);
        Assert.False(Adjust.IsSessionRunning);
    }

    [Fact]
    public void DeferredDeepLinkIsNotOpened()
    {
        Start();
        // The first deep-link listener gets a null URI and must answer false, so Adjust would not
        // open a deferred link itself.
        Assert.False(Adjust.Config.Listeners.OfType<IOnDeeplinkResponseListener>().First().LaunchReceivedDeeplink(null));
    }

    [Fact]
    public void PreferencesSaveReadAndDelete()
    {
        Start();
        Racingprefrence.SaveRacingLink("race1", "https://a.example/1");
        Racingprefrence.SaveRacingLink("race2", "https://a.example/2");
        // Saving an empty string for race1 is expected to leave its earlier link in place.
        Racingprefrence.SaveRacingLink("race1", "");
        Assert.Equal("https://a.example/1", Racingprefrence.GetRacingLink("race1"));
        Assert.Equal("https://a.example/2", Racingprefrence.GetRacingLink("race2"));
        Racingprefrence.DeleteRacingLink("race1");
        // Both a deleted key and a key that was never saved are expected to read back as an empty
        // string.
        Assert.Equal("", Racingprefrence.GetRacingLink("race1"));
        Assert.Equal("", Racingprefrence.GetRacingLink("never-saved"));
    }
}
