// Stand-in for Firebase Analytics: it hands out one app instance ID for this install.
using System;
using System.Threading.Tasks;
using Android.Content;

namespace Firebase.Analytics;

public class FirebaseAnalytics
{
    static readonly string appInstanceId = Guid.NewGuid().ToString("N");

    public static FirebaseAnalytics GetInstance(Context context) => new();

    public Task<string> GetAppInstanceId() => Task.FromResult(appInstanceId);
}
