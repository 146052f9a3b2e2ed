// Plain stand-in for the phone, Android, AndroidX and Xamarin.Essentials, with the start (see README).
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Widget;

SynchronizationContext.SetSynchronizationContext(new Phone());
for (string line = "start"; line != null; line = Console.ReadLine())
{
    string[] words = line.Split(' ', 2);
    if (line == "start")
        new Zalvenix.Activities.Settings().Open();
    else if (words.Length > 1)
        Phone.Views[words[0]].Text = words[1].Replace("\\n", "\n");
    else
        Phone.Tap(Phone.Views[line]);
}

// A tap returns once the handlers it started have finished, the async ones too.
class Phone : SynchronizationContext
{
    public static readonly Dictionary<string, TextView> Views = new();
    private static int running;

    public override void OperationStarted() => Interlocked.Increment(ref running);
    public override void OperationCompleted() => Interlocked.Decrement(ref running);

    public static void Tap(TextView view)
    {
        view.PerformClick();
        SpinWait.SpinUntil(() => running == 0);
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute { public string Label; }

    public class Activity
    {
        public void Open() => OnCreate(null);
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
        public void SetContentView(int layoutResID) { }

        public T FindViewById<T>(int id) where T : TextView, new()
        {
            // Android looks the view up in the inflated layout and gives null for an unknown id,
            // but this stub builds a new view on each call and throws when no Resource.Id field
            // holds the id.
            string name = Array.Find(typeof(Zalvenix.Resource.Id).GetFields(), field => (int)field.GetValue(null) == id).Name;
            return (T)(Phone.Views[name] = new T { Id = name });
        }
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Runtime
{
    public static class ResourceIdManager { public static void UpdateIdValues() { } }
}

namespace Android.Widget
{
    public class TextView
    {
        private string text;
        public string Id;
        public event EventHandler Click;

        public string Text { get => text; set => Console.WriteLine($"{Id}: {text = value}"); }
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class EditText : TextView { }
    public class Button : TextView { }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace AndroidX.AppCompat.Widget
{
    public class AppCompatEditText : Android.Widget.EditText { }
}

namespace Xamarin.Essentials
{
    public static class Platform { public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { } }

    public static class Preferences
    {
        private static readonly Dictionary<string, string> values = new();

        /// <summary>
        /// Values are kept only in memory here and are lost when the program exits, unlike
        /// Xamarin.Essentials, which stores them on the device.
        /// </summary>
        public static string Get(string key, string defaultValue) => values.GetValueOrDefault(key, defaultValue);
        public static void Set(string key, string value) => values[key] = value;
    }
}
