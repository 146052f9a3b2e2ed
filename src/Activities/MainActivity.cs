/*
 * Downloads a text list from the address saved under the apiURL preference (or a default address)
 * and saves it as one space-separated string under the preference key that the calling public
 * method picks.
 */
using AndroidX.AppCompat.App;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Zalvenix.Activities
{
    public class MainActivity : AppCompatActivity
    {
        public static Task RefreshAppStationURLs()
        {
            return RefreshStationURLs("meteostations");
        }

        public static Task RefreshAppwidgetStationURLs()
        {
            return RefreshStationURLs("appwidgetMeteostations");
        }

        private static async Task RefreshStationURLs(string key)
        {
            using HttpClient client = new HttpClient();
            string stations = await client.GetStringAsync(Preferences.Get("apiURL", "https://stations.example"));
            // Trimming also removes '\r', so "a\r\n\r\nb\n" becomes "a b".
            Preferences.Set(key, string.Join(" ", stations.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)));
        }
    }
}
