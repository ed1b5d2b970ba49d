// Stand-in for the Android host (Mono.Android): only the members that Belvera and its start use.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Java.Lang { public class Object { } }

namespace Android.Runtime { public enum JniHandleOwnership { DoNotTransfer } }

namespace Android.OS { public class Bundle { } }

namespace Android.Net { public class Uri { } }

namespace Android.Content
{
    public enum FileCreationMode { Private }

    public class ContentResolver { }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    public class Context : Java.Lang.Object
    {
        static readonly Dictionary<string, Preferences> files = new();

        public ContentResolver ContentResolver { get; } = new();

        /// <summary>
        /// Preferences live in a static in-memory dictionary keyed by name, so they are lost when
        /// the process ends, whereas Android keeps them in a file on the device.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => files.TryGetValue(name, out var file) ? file : files[name] = new();
    }

    class Preferences : ISharedPreferences
    {
        readonly Dictionary<string, string> values = new();

        public string GetString(string key, string defValue) => values.GetValueOrDefault(key, defValue);

        public ISharedPreferencesEditor Edit() => new Editor(values);
    }

    class Editor(Dictionary<string, string> values) : ISharedPreferencesEditor
    {
        readonly Dictionary<string, string> changes = new();

        public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }

        public ISharedPreferencesEditor Remove(string key) => PutString(key, null);

        /// <summary>
        /// Commit only changes that in-memory dictionary and always returns true; on Android it
        /// writes the file and reports whether the write worked.
        /// </summary>
        public bool Commit()
        {
            foreach (var (key, value) in changes)
                if (value == null) values.Remove(key); else values[key] = value;
            changes.Clear();
            return true;
        }
    }
}

namespace Android.Provider
{
    public class Settings
    {
        public class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>
            /// A new random value is made for each process; on a real device the Android ID stays
            /// the same across runs.
            /// </summary>
            static readonly string androidId = Random.Shared.NextInt64().ToString("x16");

            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? androidId : null;
        }
    }
}

namespace Android.App
{
    public sealed class ApplicationAttribute : Attribute
    {
        public bool AllowBackup { get; set; }
    }

    public class Activity : Context { }

    public class Application : Context
    {
        readonly List<IActivityLifecycleCallbacks> callbacks = new();

        public Application(IntPtr javaReference, JniHandleOwnership transfer) => Context = this;

        public static Context Context { get; private set; }

        public virtual void OnCreate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);

        public void DispatchActivityResumed(Activity activity) => callbacks.ForEach(c => c.OnActivityResumed(activity));

        public void DispatchActivityPaused(Activity activity) => callbacks.ForEach(c => c.OnActivityPaused(activity));

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }
}
