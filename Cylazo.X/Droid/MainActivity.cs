/*
 * Starts the shared Xamarin.Forms app on Android. The launcher activity opens with the splash
 * theme from its attribute, switches to the main theme, sets the tab and toolbar layouts,
 * initializes Forms and loads App.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Cylazo.X.Droid
{
    [Activity(Label = "Cylazo", Icon = "@drawable/icon", Theme = "@style/Theme.Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity {
        protected override void OnCreate(Bundle bundle) {


            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Runs before base.OnCreate so the views built there use the main theme rather than
            // the splash theme.
            SetTheme(Resource.Style.MainTheme);

            base.OnCreate(bundle);

            
            Xamarin.Forms.Forms.Init(this, bundle);

            LoadApplication(new App());
            

        }

       
    }
}
