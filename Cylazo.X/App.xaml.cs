/*
 * Wraps a single MainPage in a NavigationPage as the root, and on start reads the stored settings
 * from the application properties and passes the saved language to that page.
 */
using Cylazo.LanguageUtils;
using Cylazo.X.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cylazo.X
{
    public partial class App : Application
    {
        /// <summary>
        /// Keeps the inner page, so OnStart can still reach it after it is wrapped.
        /// </summary>
        private readonly MainPage _mainPage;
        
        public App()
        {
            InitializeComponent();
            _mainPage = new MainPage();
            MainPage = new NavigationPage(_mainPage);
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            var settings = CylazoSettings.Get(Application.Current.Properties);
            _mainPage.LoadLanguage(settings.Language);
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
