/*
 * Lists the draft Android languages and reports which one the user taps: each entry of
 * LanguageInfo.AndroidDraftLanguages is copied into a new AndroidLanguageItem in Items, and a tap
 * sets SelectedItem and then raises LanguageSelected.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#pragma warning disable CS1591

namespace Cylazo.X {
    using LanguageUtils;
    using LanguageUtils.Model;
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DraftLanguagesPage : ContentPage
    {
        public List<AndroidLanguageItem> Items { get; set; }
        public AndroidLanguageItem SelectedItem { get; private set; }

        public DraftLanguagesPage()
        {
            // The page is its own binding context, and Items is filled before InitializeComponent,
            // so bindings built then already see every entry.
            BindingContext = this;
            Items = new List<AndroidLanguageItem>();
            
            foreach (var item in LanguageInfo.AndroidDraftLanguages)
            {
                Items.Add(
                    new AndroidLanguageItem
                    {
                        Id = item.Id,
                        Name = item.Name,
                        PrimaryCountry = item.PrimaryCountry,
                    }
                );
            }
            
            InitializeComponent();
            SelectedItem = null;
        }

        public event EventHandler LanguageSelected;

        private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            
            // Taps with no item return early; otherwise the item is stored before the event fires,
            // so handlers can read it from the sender's SelectedItem.
            SelectedItem = (AndroidLanguageItem)e.Item;

            if (LanguageSelected != null)
            {
                LanguageSelected(this, EventArgs.Empty);
            }
        }
    }
}
