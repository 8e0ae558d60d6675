/*
 * Starts the Xamarin.Forms app in a portrait activity and keeps App.ScreenWidth in
 * density-independent units, refreshing it and notifying the app when the orientation or screen
 * size changes.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace BrasaTra.Droid
{
    [Activity(Label = "BrasaTra", Icon = "@drawable/icon", Theme = "@android:style/Theme.Holo.Light", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]

    public class MainActivity : FormsApplicationActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Pixels are divided by density, so 1080 px at density 3 gives 360.
            App.ScreenWidth = (int)(this.Resources.DisplayMetrics.WidthPixels / this.Resources.DisplayMetrics.Density);
            Xamarin.Forms.Forms.Init(this, bundle);
            
            LoadApplication(new App());
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            App.ScreenWidth = (int)(this.Resources.DisplayMetrics.WidthPixels / this.Resources.DisplayMetrics.Density);
            // This runs after the width update so that listeners read the new value.
            App.SendMessage();
        }
    }
}
