// Stand-in for the Android head (MainActivity): sets up the stand-in platform, creates and starts
// the app, and prints what the main page shows.
using System;
using Xamarin.Forms;

namespace Cylazo.X.Host
{
    public static class Program
    {
        public static void Main()
        {
            var page = Start();
            Console.WriteLine(page.Title);
            Console.WriteLine(page.FindByName<Entry>("VerbEdit").Placeholder);
        }

        /// <summary>Starts the app (a new one unless given) on the stand-in platform and gives the page it shows first.</summary>
        public static Page Start(App app = null)
        {
            StandInPlatform.Init();
            app = app ?? new App();
            StandInPlatform.Attach(app);
            app.SendStart();
            return ((NavigationPage)app.MainPage).CurrentPage;
        }
    }
}
