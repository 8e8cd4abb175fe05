/*
 * Shows the about page: it binds to the books HTML and a version string, and hands taps on the
 * link label or logo, and any link followed in the web view, to the system launcher.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Cylazo.X.Interfaces;
using Cylazo.X.Utils;

namespace Cylazo.X
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            DocumentText = new HtmlUtils().GetBooksHtml();
            
            BindingContext = this;
            InitializeComponent();
            UrlLabel.GestureRecognizers.Add(TapCommand);
            LogoImage.GestureRecognizers.Add(TapCommand);
        }

        /// <summary>
        /// The expression body builds a new recognizer on each read, so the label and the logo each
        /// get their own instance.
        /// </summary>
        internal TapGestureRecognizer TapCommand => new TapGestureRecognizer
        {
            Command = new Command(() => {
                var uri = HtmlUtils.GetUri(null);
                Launcher.OpenAsync(uri);
            })
        };

        public string Version
        {
            get
            {
                var version = DependencyService.Get<IAppVersion>().GetVersion();
                var build = DependencyService.Get<IAppVersion>().GetBuild();
                // Only the first seven characters of the fixed string are shown, after the
                // platform version and build.
                var githash = "03358f69a80ebaa4e79c2f7733a1cc15c2b96782".Substring(0, 7);
                return $"Version {version}.{build}.{githash}";
            }
        }

        public string DocumentText { get; }

        private void webviewNavigating(object sender, WebNavigatingEventArgs e)
        {
            Launcher.OpenAsync(e.Url);
            // Cancelling keeps the web view on the document after the link has been opened outside
            // the app.
            e.Cancel = true;
        }
    }
    
}
