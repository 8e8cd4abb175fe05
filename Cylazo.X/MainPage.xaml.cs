/*
 * Runs the main screen. The user picks a language from a modal list, a background worker loads it
 * and fills the verb list, and then a typed or tapped verb is resolved, through morphology
 * matching and confirmation dialogs where needed, before a modal VerbTable shows it. The page's
 * CurrentLanguage enum changes only after a load succeeds, while the shared
 * Language.CurrentLanguage object is read and changed by SetVerb, MorphologyMatch and Conjugate.
 * Typing only scrolls the list; conjugation starts when the edit is completed or a row is tapped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;

using Cylazo.Conjugator;
using Cylazo.Conjugator.Model;
using Cylazo.Data.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Morphology;
using Cylazo.Morphology.Model;
using Cylazo.X.Model;
using Cylazo.X.Utils;

namespace Cylazo.X
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Stays None until the first load succeeds, and VerbEdit_Changed and SetVerbEditHint use
        /// it to tell whether a language is ready.
        /// </summary>
        private CylazoLanguages CurrentLanguage { get; set; }
        public MainPage()
        {
            var arg = "Den är omgiven av jättefuror";
            Language.Initialize(arg);

            CurrentLanguage = CylazoLanguages.None;
            
            InitializeComponent();

            SetVerbEditHint();
            
            // Built from null arguments until LoadLanguage supplies the real verb list and
            // Wiktionary setting.
            VerbListView.ItemsSource = new VerbTranslationList(null, null).Items;

            UrlLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => 
                {
                    // The link opens only when a language is loaded and has a Www address.
                    if (Language.CurrentLanguage == null)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(Language.CurrentLanguage.Info.Www))
                    {
                        return;
                    }
                    var uri = HtmlUtils.GetUri(Language.CurrentLanguage.Info.Www);
                    Launcher.OpenAsync(uri);
                })
            });
        }
        
        public List<string> Items { get; set; }

        private async void ToolbarItemLanguage_Click(object o, EventArgs e)
        {
            var menuPage = new LanguagesPage();
            menuPage.LanguageSelected += (sender, args) =>
            {
                // The modal list is closed first, without awaiting, whatever was chosen. Picking
                // None or the language already shown then does nothing more.
                Navigation.PopModalAsync();
                var languagesPage = (LanguagesPage)sender;
                
                if (languagesPage?.SelectedItem == null)
                {
                    return;
                }
                if (languagesPage.SelectedItem.Id == CylazoLanguages.None)
                {
                    return;
                }
                if (languagesPage.SelectedItem.Id == CurrentLanguage)
                {
                    return;
                }
                LoadLanguage(languagesPage.SelectedItem.Id);
            };
            await Navigation.PushModalAsync(menuPage);
        }
        private async void ToolbarItemDraftLangs_Click(object o, EventArgs e)
        {
            var menuPage = new DraftLanguagesPage();
            menuPage.LanguageSelected += (sender, args) =>
            {
                Navigation.PopModalAsync();
                var draftLanguagesPage = (DraftLanguagesPage)sender;
                
                if (draftLanguagesPage?.SelectedItem == null)
                {
                    return;
                }
                if (draftLanguagesPage.SelectedItem.Id == CylazoLanguages.None)
                {
                    return;
                }
                if (draftLanguagesPage.SelectedItem.Id == CurrentLanguage)
                {
                    return;
                }
                LoadLanguage(draftLanguagesPage.SelectedItem.Id);
            };
            await Navigation.PushModalAsync(menuPage);
        }
        
        private async void ToolbarItemAbout_Click(object o, EventArgs e)
        {
            var menuPage = new AboutPage();
            await Navigation.PushModalAsync(menuPage);
        }

        private void VerbListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            // Clearing the selection leaves no row highlighted, so the same row can be tapped
            // again.
            VerbListView.SelectedItem = null;
            var item = e.Item as VerbTranslation;
            var verb = item.Verb;
            // Changing the text also raises VerbEdit_Changed, which scrolls the list to this verb
            // before SetVerb starts the lookup.
            VerbEdit.Text = verb;
            SetVerb(verb);
        }
        private void VerbEdit_Changed(object sender, TextChangedEventArgs e)
        {
            if (CurrentLanguage == CylazoLanguages.None)
            {
                DisplayAlert("Cylazo", "Select the language first", "OK");
                return;
            }
            // BinarySearch needs VerbList to be sorted, and a miss returns the bitwise complement
            // of the insertion point. With [a, c, e], typing "d" gives ~2, so index 2 picks "e".
            // Typing "z" gives ~3, which equals Count and is stepped back to 2.
            var index = Language.CurrentLanguage.Data.VerbList.BinarySearch(e.NewTextValue);
            if (index < 0)
            {
                index = ~index;
            }
            if (index == Language.CurrentLanguage.Data.VerbList.Count)
            {
                index--;
            }

			// The index found in VerbList is used directly on the list view's items, so both lists
			// must keep the same order and length.
			var items = VerbListView.ItemsSource as List<VerbTranslation>;
			var target = items[index];
            VerbListView.ScrollTo(target, ScrollToPosition.MakeVisible, false);
        }

        private void VerbEdit_OnCompleted(object sender, EventArgs e)
        {
            SetVerb(VerbEdit.Text);
        }

        public void LoadLanguage(CylazoLanguages newLanguage)
        {
            if (newLanguage == CylazoLanguages.None)
            {
                return;
            }
            HtmlUtils.TemplateHtml = null;
            // While loading, the spinner shows and the input is hidden. The edit box's visibility
            // is saved first so that a failed load can restore it.
            ActivityIndicator.IsRunning = true;
            ActivityIndicator.IsVisible = true;
            var verbEditVisible = VerbEdit.IsVisible;
            VerbEdit.IsVisible = false;
            VerbListView.IsVisible = false;
            var worker = new BackgroundWorker();
            worker.DoWork += (o, e) =>
            {
                // Runs off the UI thread. An exception here reaches RunWorkerCompleted as e.Error
                // instead of being thrown, and Language.CurrentLanguage is assigned only if Get
                // returns.
                Language.CurrentLanguage = Language.Get(newLanguage);
            };
            worker.RunWorkerCompleted += (o, e) =>
            {
                // A failed load keeps the previous language, its page and its stored choice.
                if (e.Error != null)
                {
                    DisplayAlert("Cylazo", $@"Can't load ""{Cylazo.LanguageUtils.LanguageInfo.Info[newLanguage].Name}""", "OK");
                    ActivityIndicator.IsRunning = false;
                    ActivityIndicator.IsVisible = false;
                    VerbEdit.IsVisible = verbEditVisible;
                    VerbListView.IsVisible = true;
                    return;
                }
                // CurrentLanguage is only updated once loading has finished.
                CurrentLanguage = newLanguage;
                Title = "Cylazo: " + Language.CurrentLanguage.Info.Name;
                VerbListView.ItemsSource = new VerbTranslationList(
					Language.CurrentLanguage.Data.VerbList, 
					Language.CurrentLanguage.Info.Wiktionary).Items;
				ActivityIndicator.IsRunning = false;
                SetVerbEditHint();
                ActivityIndicator.IsVisible = false;
                // If the box held text, clearing it raises VerbEdit_Changed, which now finds a
                // language and scrolls the new list near its start.
                VerbEdit.Text = "";
                // The box is hidden only when the extended information sets DisableVerbEdit; a
                // missing block counts as enabled.
                VerbEdit.IsVisible = Language.CurrentLanguage.Info.ExtendedInformation == null || 
                                     !Language.CurrentLanguage.Info.ExtendedInformation.DisableVerbEdit;
                VerbListView.IsVisible = true;
                UrlLabel.Text = string.IsNullOrEmpty(Language.CurrentLanguage.Info.Www) ? null : "More info at cylazo.com";
                UrlLabel.IsVisible = !string.IsNullOrEmpty(Language.CurrentLanguage.Info.Www);

                // The new language is written into the settings taken from the application
                // properties only after a successful load.
                var settings = CylazoSettings.Get(Application.Current.Properties);
                settings.Language = newLanguage;
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Resolves text to a verb and conjugates it. When the language finds no verb, or only an
        /// unknown one with no type, morphology is tried: no hits show an alert, several ask the
        /// user to pick, and exactly one was already set by MorphologyMatch and falls through to
        /// the checks below.
        /// </summary>
        private async void SetVerb(string verb)
        {
            if (Language.CurrentLanguage == null)
            {
                return;
            }
            Language.CurrentLanguage.SetVerb(verb);

            if (Language.CurrentLanguage.Sana == null || (Language.CurrentLanguage.Sana.Type <= 0 && !Language.CurrentLanguage.Sana.Exists))
            {
                var list = MorphologyMatch(verb);
                if (list == null || list.Count == 0)
                {
                    await DisplayAlert("Cylazo", $@"Can't conjugate ""{verb}""", "OK");
                    return;
                }
                if (list.Count > 1)
                {
                    // With null cancel and destroy buttons, the sheet offers only the candidate
                    // verbs. A null or empty answer ends without conjugating.
                    var chosenVerb = await DisplayActionSheet("Select the verb: ", null , null, list.ToArray());
                    if (string.IsNullOrEmpty(chosenVerb))
                    {
                        return;
                    }
                    // A verb the user picked is conjugated straight away, skipping the
                    // confirmation checks below.
                    Language.CurrentLanguage.SetVerb(chosenVerb);

                    Conjugate();
                    return;
                }
			}

			if (Language.CurrentLanguage.Sana == null)
			{
				return;
			}
			// When the language settled on a different verb than the one typed, for example after
			// a single morphology match, the user confirms before VerbEdit is rewritten and the
			// table opens. Answering No changes nothing.
			if (!verb.Equals(Language.CurrentLanguage.Sana.Verb))
            {
                var result = await DisplayAlert("Cylazo", $@"You entered ""{verb}"". Conjugate ""{Language.CurrentLanguage.Sana.Verb}"" instead?", "Yes", "No");
                if (result)
                {
                    VerbEdit.Text = Language.CurrentLanguage.Sana.Verb;
                    Conjugate();
                }
            }
            else if (!Language.CurrentLanguage.Sana.Exists)
            {
                var result = await DisplayAlert("Cylazo", "The verb you entered is unknown for Cylazo. Conjugate anyway?", "Yes", "No");
                if (result)
                {
                    VerbEdit.Text = Language.CurrentLanguage.Sana.Verb;
                    Conjugate();
                }
            }
            else
            {
                Conjugate();
            }
        }

        private List<string> MorphologyMatch(string verb)
        {
            // A language without morphology returns null, which SetVerb treats the same as finding
            // no match.
            if (!Language.CurrentLanguage.Info.Morphology)
            {
                return null;
            }
            var morphologyData = new MorphologyData();
            var results = morphologyData.GetResultsAndroid(CurrentLanguage, verb);
            if (results == null || results.Count == 0)
            {
                return null;
            }

            var list = new List<string>();
            foreach (var result in results)
            {
                // Results with an empty verb are dropped, so the count covers only usable
                // candidates.
                if (!string.IsNullOrEmpty(result.Verb))
                {
                    list.Add(result.Verb);
                }
            }

            if (list.Count == 1)
            {
                // A single candidate is applied here, so SetVerb's later checks find it in Sana
                // without asking the user to choose.
                Language.CurrentLanguage.SetVerb(list[0]);
            }
            return list;
        }

        private void Conjugate()
        {
            // The table reads the shared language object, so it shows whatever verb was set last.
            VerbTable p = new VerbTable(Language.CurrentLanguage);
            Navigation.PushModalAsync(p);
        }

        private void SetVerbEditHint()
        {
            if (CurrentLanguage == CylazoLanguages.None || Language.CurrentLanguage == null)
            {
                VerbEdit.Placeholder = "Select the language first";
                return;
            }
            // For example, a morphology language with a transliteration named X gets "Enter any
            // verb form in X".
            var extra = Language.CurrentLanguage.Info.Morphology ? "any verb form" : "the verb infinitive";
            if (!string.IsNullOrEmpty(Language.CurrentLanguage.Info.TransliterationName))
            {
                extra += " in " + Language.CurrentLanguage.Info.TransliterationName;
            }
            VerbEdit.Placeholder = $"Enter {extra}";
        }
    }
}
