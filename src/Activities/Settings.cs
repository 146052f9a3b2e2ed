/*
 * Lets the user view and edit the stored API address and two station lists, one for the app and
 * one for the app widget, all kept in Xamarin.Essentials preferences. Each list is stored as a
 * single space-separated string but shown one station per line, so loading swaps spaces for line
 * breaks and saving swaps them back. Each refresh button awaits a static MainActivity call, then
 * rereads its preference into its box.
 */
using Android.App;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Android.OS;
using System;
using Android.Widget;
using Xamarin.Essentials;

namespace Zalvenix.Activities
{
    [Activity(Label = "@string/settings")]
    public class Settings : AppCompatActivity
    {
        private EditText editapiURL;
        private Button buttonSaveapiURL;
        private Button buttonRefreshList;
        private Button buttonAppwidgetRefreshList;
        private AppCompatEditText editList;
        private AppCompatEditText editAppwidgetList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Xamarin.Essentials is set up here, before the Preferences reads below.
            Platform.Init(this, savedInstanceState);
            SetContentView(Resource.Layout.settings);

            editapiURL = FindViewById<EditText>(Resource.Id.editapiURL);
            buttonSaveapiURL = FindViewById<Button>(Resource.Id.buttonSaveapiURL);
            buttonRefreshList = FindViewById<Button>(Resource.Id.buttonRefreshList);
            buttonAppwidgetRefreshList = FindViewById<Button>(Resource.Id.buttonAppwidgetRefreshList);
            editList = FindViewById<AppCompatEditText>(Resource.Id.editList);
            editAppwidgetList = FindViewById<AppCompatEditText>(Resource.Id.editAppwidgetList);

            editapiURL.Text = Preferences.Get("apiURL", "https://stations.example");

            string meteostations = Preferences.Get("meteostations", "");
            // A stored "a b" shows as "a" and "b" on separate lines, and an empty preference gives
            // an empty box.
            editList.Text = string.Join("\n", meteostations.Split(" "));

            string appwidgetMeteostations = Preferences.Get("appwidgetMeteostations", "");
            editAppwidgetList.Text = string.Join("\n", appwidgetMeteostations.Split(" "));

            buttonRefreshList.Click += async delegate
            {
                await MainActivity.RefreshAppStationURLs();
                // Rereading after the await shows the stored value as it stands once the refresh
                // ends, replacing any unsaved edits in the box.
                string refreshedStations = Preferences.Get("meteostations", "");
                editList.Text = string.Join("\n", refreshedStations.Split(" "));
            };

            buttonAppwidgetRefreshList.Click += async delegate
            {
                await MainActivity.RefreshAppwidgetStationURLs();
                string refreshedStations = Preferences.Get("appwidgetMeteostations", "");
                editAppwidgetList.Text = string.Join("\n", refreshedStations.Split(" "));
            };

            // Besides the URL, this handler also saves both list boxes, so every edit on the
            // screen is stored together.
            buttonSaveapiURL.Click += delegate
            {
                Preferences.Set("apiURL", editapiURL.Text);

                string appList = string.Join(" ", editList.Text.Split("\n"));
                Preferences.Set("meteostations", appList);

                string appwidgetList = string.Join(" ", editAppwidgetList.Text.Split("\n"));
                Preferences.Set("appwidgetMeteostations", appwidgetList);
            };
        }
    }
}
