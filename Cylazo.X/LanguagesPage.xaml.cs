/*
 * Lists every Android language as a tappable item with a flag icon. A tap stores the item in
 * SelectedItem and raises LanguageSelected, and the subscriber reads the choice back from the
 * sender page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using Cylazo.X.Utils;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.X
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguagesPage : ContentPage
    {
        public List<AndroidLanguageItem> Items { get; set; }

        public AndroidLanguageItem SelectedItem { get; private set; }

        public event EventHandler LanguageSelected;
        public LanguagesPage()
        {

            // Set the BindingContext of the page to itself.
            BindingContext = this;
            // The list is filled before InitializeComponent because Items raises no change notice,
            // so the bindings must find it already complete.
            Items = new List<AndroidLanguageItem>();
            foreach (var androidLanguage in LanguageInfo.AndroidLanguages)
            {
                Items.Add(new AndroidLanguageItem
                {
                    Id = androidLanguage.Id,
                    Name = androidLanguage.Name,
                    PrimaryCountry = androidLanguage.PrimaryCountry
                });
            }
            InitializeComponent();
            
            SelectedItem = null;
        }

        private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A null item is ignored, so SelectedItem keeps its value and no event is raised.
            if (e.Item == null)
            {
                return;
            }
            SelectedItem = (AndroidLanguageItem)e.Item;
            LanguageSelected?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AndroidLanguageItem : AndroidLanguage
    {
        public ImageSource IconSource
        {
            get
            {
                if (string.IsNullOrEmpty(PrimaryCountry))
                {
                    return null;
                }
                // For example, a PrimaryCountry of "SE" gives
                // "Cylazo.X.Droid.Resource.flags.se.png". An empty or null country gives no icon
                // at all.
                var imgLocation = "Cylazo.X.Droid.Resource.flags." + PrimaryCountry.ToLower() + ".png";
                return ImageSource.FromResource(imgLocation);
            }
        }
    }
}
