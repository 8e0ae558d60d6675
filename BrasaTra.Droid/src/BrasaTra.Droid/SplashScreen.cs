/*
 * Launcher activity that displays the splash theme during startup, then hands off to MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace BrasaTra.Droid
{
    [Activity(Label = "QUATEVIA - Hospitalisation", MainLauncher = true, NoHistory = true, Theme = "@style/Theme.Splash", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashScreen : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // No Finish call is needed, because NoHistory drops this activity once it leaves the
            // screen, so Back skips it.
            StartActivity(new Intent(this, typeof(MainActivity)));
        }
    }
}
