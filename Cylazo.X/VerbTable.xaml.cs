/*
 * Shows a verb's conjugation, translations and example sentences as three tabs of HTML, each built
 * by a bound property from the language object passed in. After the page is built, the tabs for
 * data the language lacks are removed.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Cylazo.AdditionalData.Model;
using Cylazo.Conjugator.Model;
using Cylazo.Conjugator.Util;
using Cylazo.X.Utils;

namespace Cylazo.X
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerbTable : TabbedPage
    {
		private readonly ILanguage _info;
		private readonly string _baseHtml;

		public VerbTable(ILanguage info)
        {
			_info = info;
	        // _info and _baseHtml must be set before InitializeComponent, because the bindings
	        // read the HTML properties while the page is built.
	        _baseHtml = new HtmlUtils().GetBaseHtml();

			BindingContext = this;
            InitializeComponent();

            // Tab 2 is removed before tab 1 so that the first removal does not shift the index of
            // the second.
            if (!info.Info.HasSampleSentences)
            {
                Children.RemoveAt(2);
            }
            if (string.IsNullOrEmpty(_info.Info.Wiktionary))
            {
				Children.RemoveAt(1);
			}
        }

        /// <summary>
        /// Each read rebuilds the HTML from the verb currently held in Sana.
        /// </summary>
        public string VerbHtml => GetVerbTable();
        public string VerbTranslations => GetVerbTranslations();
        public string VerbExtras => GetVerbExtras();
        private string GetVerbTable()
        {
            var templateHtml = new HtmlUtils().GetTemplateHtml(_info.Info.Template);
            var verbHtml = new VerbHtml(templateHtml, _info.Sana, _info.Info, null);
            // The verb table is put into the base page at the #CYLAZO.DATA# marker.
            return _baseHtml.Replace("#CYLAZO.DATA#", verbHtml.AsHtml());
        }
        private string GetVerbTranslations()
        {
            if (string.IsNullOrEmpty(_info.Info.Wiktionary))
            {
                return "";
            }
            var translationHtmlTemplate = new HtmlUtils().GetTranslationHtmlTemplate();
            // Translates into English for the current verb, using the language's Wiktionary
            // setting.
            var translation = TranslationData.Translate(_info.Info.Wiktionary, "en", _info.Sana.Verb);
            var translationHtml = new TranslationHtml(translation);
            return translationHtmlTemplate.Replace("#CYLAZO.DATA#", translationHtml.AsHtml());
        }
        private string GetVerbExtras()
        {
            if (!_info.Info.HasSampleSentences)
            {
                return "";
            }
            var extrasHtmlTemplate = new HtmlUtils().GetExamplesHtmlTemplate();
            // Example sentences go through the same VerbHtml class as the table, but the filled
            // template is returned whole instead of being placed into the base page.
            var extrasHtml = new VerbHtml(extrasHtmlTemplate, _info.Sana, _info.Info, null);
            return extrasHtml.AsHtml();
        }
    }
}
