// Stand-in for the Adjust SDK (Com.Adjust.Sdk), an ad attribution service: it keeps what it is given, logs while Verbose and sends nothing.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Com.Adjust.Sdk;

public enum LogLevel { Verbose, Info }

public class AdjustAttribution { }
public class AdjustSessionFailure { }
public class AdjustSessionSuccess { }
public class AdjustEventFailure { }
public class AdjustEventSuccess { }

public interface IOnAttributionChangedListener { void OnAttributionChanged(AdjustAttribution attribution); }
public interface IOnSessionTrackingFailedListener { void OnFinishedSessionTrackingFailed(AdjustSessionFailure sessionFailure); }
public interface IOnSessionTrackingSucceededListener { void OnFinishedSessionTrackingSucceeded(AdjustSessionSuccess sessionSuccess); }
public interface IOnEventTrackingFailedListener { void OnFinishedEventTrackingFailed(AdjustEventFailure eventFailure); }
public interface IOnEventTrackingSucceededListener { void OnFinishedEventTrackingSucceeded(AdjustEventSuccess eventSuccess); }
public interface IOnDeeplinkResponseListener { bool LaunchReceivedDeeplink(Android.Net.Uri deeplink); }

public class AdjustConfig(Context context, string appToken, string environment)
{
    public const string EnvironmentProduction = "production";

    public Context Context => context;
    public string AppToken => appToken;
    public string Environment => environment;
    public LogLevel LogLevel { get; private set; } = LogLevel.Info;
    public bool SendInBackground { get; private set; }
    public List<object> Listeners { get; } = new();

    public void SetLogLevel(LogLevel logLevel) => LogLevel = logLevel;
    public void SetSendInBackground(bool sendInBackground) => SendInBackground = sendInBackground;
    /// <summary>
    /// Each Set...Listener here appends to a list, so a second call keeps both listeners; the real
    /// AdjustConfig holds one listener of each kind, and a later call replaces it.
    /// </summary>
    public void SetOnAttributionChangedListener(IOnAttributionChangedListener listener) => Listeners.Add(listener);
    public void SetOnSessionTrackingFailedListener(IOnSessionTrackingFailedListener listener) => Listeners.Add(listener);
    public void SetOnSessionTrackingSucceededListener(IOnSessionTrackingSucceededListener listener) => Listeners.Add(listener);
    public void SetOnEventTrackingFailedListener(IOnEventTrackingFailedListener listener) => Listeners.Add(listener);
    public void SetOnEventTrackingSucceededListener(IOnEventTrackingSucceededListener listener) => Listeners.Add(listener);
    public void SetOnDeeplinkResponseListener(IOnDeeplinkResponseListener listener) => Listeners.Add(listener);
}

public static class Adjust
{
    public static AdjustConfig Config { get; private set; }
    public static Dictionary<string, string> SessionCallbackParameters { get; } = new();
    public static bool IsSessionRunning { get; private set; }

    /// <summary>
    /// Unlike the real SDK, which starts tracking and sends data, this stub only stores the config
    /// and logs.
    /// </summary>
    public static void OnCreate(AdjustConfig config)
    {
        Config = config;
        Log($"started with token {config.AppToken}, environment {config.Environment}");
    }

    public static void AddSessionCallbackParameter(string key, string value)
    {
        SessionCallbackParameters[key] = value;
        Log($"session callback parameter {key} = {value}");
    }

    /// <summary>
    /// Resume and pause only flip IsSessionRunning here, and nothing is sent.
    /// </summary>
    public static void OnResume() { IsSessionRunning = true; Log("resume: session running"); }

    public static void OnPause() { IsSessionRunning = false; Log("pause: session ended"); }

    static void Log(string line)
    {
        if (Config?.LogLevel == LogLevel.Verbose) Console.WriteLine("Adjust: " + line);
    }
}
