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
            StandInPlatform.Init();
            var app = new App();
            StandInPlatform.Attach(app);
            app.SendStart();
            var page = ((NavigationPage)app.MainPage).CurrentPage;
            Console.WriteLine(page.Title);
            Console.WriteLine(page.FindByName<Entry>("VerbEdit").Placeholder);
        }
    }
}
