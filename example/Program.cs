// Plays Android's part: creates the app as Android does, starts it, and runs one activity through resume and pause.
using System;
using Android.App;
using Android.Runtime;
using Belvera;

var app = new RacingAppComponent(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
app.OnCreate();
var activity = new Activity();
app.DispatchActivityResumed(activity);
app.DispatchActivityPaused(activity);

for (int i = 0; i + 1 < args.Length; i += 2)
{
    Racingprefrence.SaveRacingLink(args[i], args[i + 1]);
    Console.WriteLine($"{args[i]}: \"{Racingprefrence.GetRacingLink(args[i])}\"");
}
for (int i = 0; i + 1 < args.Length; i += 2)
{
    Racingprefrence.DeleteRacingLink(args[i]);
    Console.WriteLine($"{args[i]} after delete: \"{Racingprefrence.GetRacingLink(args[i])}\"");
}
