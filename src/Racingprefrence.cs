/*
 * Saves, reads and removes string values by key in the private "MyApp" shared preferences file,
 * which is reopened through the global application context on each call. Reads return an empty
 * string for a missing key, and saves skip empty strings, so an empty value is never written.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Belvera
{
    public class Racingprefrence
    {
        public static string GetRacingLink(string key)
        {
            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);
            string value = sharedPreferences.GetString(key, null);
            // A missing key yields "" instead of null, so callers need no null check.
            if (value == null)
            {
                return "";
            }
            else
            {
                return value;
            }
        }
        public static void SaveRacingLink(string key, string val)
        {
            // With val "" nothing happens, and any value already stored under key stays in place
            // rather than being cleared.
            if (val != "")
            {
                // The removal is committed on its own before the new value is put and committed.
                DeleteRacingLink(key);
                ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);
                ISharedPreferencesEditor editor = sharedPreferences.Edit();
                editor.PutString(key, val);
                // Commit writes to storage synchronously before returning.
                editor.Commit();
            }

        }

        public static void DeleteRacingLink(string key)
        {
            ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("MyApp", FileCreationMode.Private);

            ISharedPreferencesEditor editor = sharedPreferences.Edit();
            editor.Remove(key);
            editor.Commit();
        }

    }



}
