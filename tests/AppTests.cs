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
            return (MainPage)Program.Start(app);
        }

        internal static T Open<T>(MainPage main, string toolbarText) where T : Page
        {
            ((IMenuItemController)main.ToolbarItems.Single(t => t.Text == toolbarText)).Activate();
            // Activating the item is expected to push a page modally; Last is the top of the modal
            // stack, and the cast throws if that page is of another type.
            return (T)main.Navigation.ModalStack.Last();
        }

        /// <summary>Waits for LoadLanguage's worker to finish: the verb list shows again and the choice is stored.</summary>
        internal static void WaitForLanguage(MainPage main)
        {
            // Polls every 25 ms up to 400 times, about 10 seconds, and returns without failing on
            // timeout, so a test that waited in vain fails on its next assertion instead.
            for (var i = 0; i < 400 && !(main.FindByName<ListView>("VerbListView").IsVisible && Application.Current.Properties.ContainsKey("language")); i++)
                Thread.Sleep(25);
        }

        internal static System.Collections.Generic.List<string> VerbsShown(MainPage main)
        {
            // Items are read through a Verb property by reflection, so any item type with a string
            // Verb property works; an item without one gives a NullReferenceException.
            return ((System.Collections.IEnumerable)main.FindByName<ListView>("VerbListView").ItemsSource).Cast<object>().Select(v => (string)v.GetType().GetProperty("Verb").GetValue(v)).ToList();
        }

        internal static MainPage StartWith(CylazoLanguages language)
        {
            Licence.SetOpen(true);
            // Init must run before new App() so the platform services exist while the app is
            // built; it returns at once when already done, so Program.Start calling it again does
            // nothing.
            StandInPlatform.Init();
            var app = new App();
            // Stored as the enum's int value, the same form ChoosingALanguageLoadsAndStoresIt
            // expects the app to write back.
            app.Properties["language"] = (int)language;
            var main = Start(app);
            WaitForLanguage(main);
            return main;
        }

        [Fact]
        public void StartShowsTitleAndHint()
        {
            var main = Start();
            Assert.Equal("Cylazo", main.Title);
            Assert.Equal("Select the language first", main.FindByName<Entry>("VerbEdit").Placeholder);
        }

        [Fact]
        public void StartRestoresTheSavedLanguage()
        {
            Assert.Equal("Cylazo: Ladino", StartWith(CylazoLanguages.xml_lad).Title);
        }

        [Fact]
        public void ChoosingALanguageLoadsAndStoresIt()
        {
            Licence.SetOpen(true);
            var main = Start();
            var languages = Open<LanguagesPage>(main, "Languages");
            ((ListView)languages.Content).NotifyRowTapped(languages.Items.FindIndex(i => i.Id == CylazoLanguages.xml_vie), null);
            // The row tap has already closed the languages page, before the language finishes
            // loading in the background.
            Assert.Empty(main.Navigation.ModalStack);
            WaitForLanguage(main);
            Assert.Equal("Cylazo: Vietnamese", main.Title);
            Assert.Equal("Enter the verb infinitive", main.FindByName<Entry>("VerbEdit").Placeholder);
            Assert.Contains("đọc", VerbsShown(main));
            Assert.False(main.FindByName<Label>("UrlLabel").IsVisible);
            Assert.Equal((int)CylazoLanguages.xml_vie, Application.Current.Properties["language"]);
        }

        [Fact]
        public void ALanguageThatFailsToLoadKeepsThePreviousOne()
        {
            var main = StartWith(CylazoLanguages.xml_vie);
            StandInPlatform.Shown.Clear();
            // This language is expected to fail loading; the alert names it, and the previous
            // language stays both in the title and in the stored property.
            main.LoadLanguage(CylazoLanguages.xml_cvlo);
            WaitForLanguage(main);
            // Alerts print as "ALERT title: message [accept/cancel]"; nothing before the slash
            // means there was no accept button.
            Assert.Equal("ALERT Cylazo: Can't load \"Volapük\" [/OK]", StandInPlatform.Shown.Last());
            Assert.Equal("Cylazo: Vietnamese", main.Title);
            Assert.Equal((int)CylazoLanguages.xml_vie, Application.Current.Properties["language"]);
        }

        [Fact]
        public void ChoosingADraftLanguageLoadsIt()
        {
            Licence.SetOpen(true);
            var main = Start();
            var drafts = Open<DraftLanguagesPage>(main, "Draft languages");
            ((ListView)drafts.Content).NotifyRowTapped(drafts.Items.FindIndex(i => i.Id == CylazoLanguages.xml_lad), null);
            WaitForLanguage(main);
            Assert.Equal("Cylazo: Ladino", main.Title);
            // Nine matches the verb count of the Ladino node read in LanguageXmlReadsAFile.
            Assert.Equal(9, VerbsShown(main).Count);
            Assert.Equal((int)CylazoLanguages.xml_lad, Application.Current.Properties["language"]);
        }

        [Fact]
        public void TappingAVerbShowsItsTable()
        {
            var main = StartWith(CylazoLanguages.xml_vie);
            // The row index is looked up in the shown list, so the tap hits "ăn" whatever order
            // the list has.
            main.FindByName<ListView>("VerbListView").NotifyRowTapped(VerbsShown(main).IndexOf("ăn"), null);
            var table = (VerbTable)main.Navigation.ModalStack.Last();
            Assert.Single(table.Children);
            Assert.Contains("đang ăn", table.VerbHtml);
            // Tapping a row also copies its verb into the entry.
            Assert.Equal("ăn", main.FindByName<Entry>("VerbEdit").Text);
        }

        [Fact]
        public void EnteringUnknownVerbsAsksOrRefuses()
        {
            var main = StartWith(CylazoLanguages.xml_lad);
            var entry = main.FindByName<Entry>("VerbEdit");
            StandInPlatform.Shown.Clear();
            entry.Text = "xyz";
            // SendCompleted stands for pressing Enter; each case leaves its own alert last in
            // Shown.
            entry.SendCompleted();
            Assert.Equal("ALERT Cylazo: Can't conjugate \"xyz\" [/OK]", StandInPlatform.Shown.Last());
            entry.Text = "pensar";
            entry.SendCompleted();
            // StandInPlatform.Answer stays true in these tests, so this Yes/No alert is accepted
            // and the guessed table is pushed.
            Assert.Equal("ALERT Cylazo: The verb you entered is unknown for Cylazo. Conjugate anyway? [Yes/No]", StandInPlatform.Shown.Last());
            Assert.Contains("pensamos", ((VerbTable)main.Navigation.ModalStack.Last()).VerbHtml);
            entry.Text = "komian";
            entry.SendCompleted();
            // A form of a known verb is offered as its infinitive; accepting rewrites the entry
            // text to "komer" before conjugating.
            Assert.Equal("ALERT Cylazo: You entered \"komian\". Conjugate \"komer\" instead? [Yes/No]", StandInPlatform.Shown.Last());
            Assert.Equal("komer", entry.Text);
            Assert.Contains("komemos", ((VerbTable)main.Navigation.ModalStack.Last()).VerbHtml);
        }

        [Fact]
        public void AboutPageShowsVersionAndBooks()
        {
            var about = Open<AboutPage>(Start(), "About");
            // Compared exactly, so this assertion depends on the built version and the string the
            // about page makes from it.
            Assert.Equal("Version 1.0.0.03358f6", about.Version);
            var lines = about.DocumentText.Split('\n').Select(l => l.Trim()).ToList();
            // Lines are trimmed so the template's indentation doesn't matter; the first Spanish
            // book is expected two lines below its heading.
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
            // Typing with no language loaded gives exactly one alert and nothing else is shown.
            Assert.Equal(new[] { "ALERT Cylazo: Select the language first [/OK]" }, StandInPlatform.Shown);
        }

        [Fact]
        public void TypingScrollsToTheNearestVerb()
        {
            var main = StartWith(CylazoLanguages.xml_lad);
            var scrolledTo = new System.Collections.Generic.List<string>();
            // Records each item the list is asked to scroll to, read through its Verb property
            // like VerbsShown.
            main.FindByName<ListView>("VerbListView").ScrollToRequested += (s, e) => { var item = ((ITemplatedItemsListScrollToRequestedEventArgs)e).Item; scrolledTo.Add((string)item.GetType().GetProperty("Verb").GetValue(item)); };
            var entry = main.FindByName<Entry>("VerbEdit");
            entry.Text = "bo";
            entry.Text = "komer";
            entry.Text = "zz";
            // Each text scrolls to one verb: "bo" to kantar, an exact verb to itself, and "zz",
            // past every verb, to subir.
            Assert.Equal(new[] { "kantar", "komer", "subir" }, scrolledTo);
        }

        [Fact]
        public async System.Threading.Tasks.Task LanguageListsSplitDrafts()
        {
            var main = Start();
            var languages = Open<LanguagesPage>(main, "Languages");
            var vietnamese = languages.Items.Single(i => i.Id == CylazoLanguages.xml_vie);
            // The icon must be a StreamImageSource whose stream opens to a non-null value.
            Assert.NotNull(await ((StreamImageSource)vietnamese.IconSource).Stream(CancellationToken.None));
            // Draft languages such as Ladino are listed only on the drafts page.
            Assert.DoesNotContain(languages.Items, i => i.Id == CylazoLanguages.xml_lad);
            // The page's Items list is the list view's source itself, not a copy.
            Assert.Same(languages.Items, ((ListView)languages.Content).ItemsSource);
            var drafts = Open<DraftLanguagesPage>(main, "Draft languages");
            Assert.Contains(drafts.Items, i => i.Id == CylazoLanguages.xml_lad);
        }
    }
}
