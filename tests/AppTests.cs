using System.Linq;
using System.Threading;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.X;
using Cylazo.X.Host;
using Xamarin.Forms;
using Xunit;

namespace Cylazo.Tests
{
    /// <summary>Drives Cylazo X's pages on the stand-in platform, as the host starts them.</summary>
    [Collection("Language")]
    public class AppTests
    {
        internal static MainPage Start(App app = null)
        {
            StandInPlatform.Init();
            app = app ?? new App();
            StandInPlatform.Attach(app);
            app.SendStart();
            return (MainPage)((NavigationPage)app.MainPage).CurrentPage;
        }

        internal static T Open<T>(MainPage main, string toolbarText) where T : Page
        {
            ((IMenuItemController)main.ToolbarItems.Single(t => t.Text == toolbarText)).Activate();
            return (T)main.Navigation.ModalStack.Last();
        }

        [Fact]
        public void StartShowsTitleAndHint()
        {
            var main = Start();
            Assert.Equal("Cylazo", main.Title);
            Assert.Equal("Select the language first", main.FindByName<Entry>("VerbEdit").Placeholder);
        }

        [Fact]
        public void AboutPageShowsVersionAndBooks()
        {
            var about = Open<AboutPage>(Start(), "About");
            Assert.Equal("Version 1.0.0.03358f6", about.Version);
            var lines = about.DocumentText.Split('\n').Select(l => l.Trim()).ToList();
            var spanish = lines.IndexOf("<h4>Spanish</h4>");
            Assert.Equal("<li>Real Academia Española. Nueva gramática de la lengua española</li>", lines[spanish + 2]);
            Assert.Contains("<h4>Vietnamese</h4>", lines);
        }

        [Fact]
        public void TypingWithoutLanguageAsksForOne()
        {
            var main = Start();
            StandInPlatform.Shown.Clear();
            main.FindByName<Entry>("VerbEdit").Text = "ab";
            Assert.Equal(new[] { "ALERT Cylazo: Select the language first [/OK]" }, StandInPlatform.Shown);
        }

        [Fact]
        public void LanguageListsSplitDrafts()
        {
            var main = Start();
            var languages = Open<LanguagesPage>(main, "Languages");
            var vietnamese = languages.Items.Single(i => i.Id == CylazoLanguages.xml_vie);
            Assert.NotNull(((StreamImageSource)vietnamese.IconSource).Stream(CancellationToken.None).Result);
            Assert.DoesNotContain(languages.Items, i => i.Id == CylazoLanguages.xml_lad);
            Assert.Same(languages.Items, ((ListView)languages.Content).ItemsSource);
            var drafts = Open<DraftLanguagesPage>(main, "Draft languages");
            Assert.Contains(drafts.Items, i => i.Id == CylazoLanguages.xml_lad);
        }
    }
}
