/*
 * A XAML markup extension that turns a resource name into an ImageSource for the embedded resource
 * under the same prefix HtmlUtils uses. A null Source gives null.
 */
using System;
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Cylazo.X.Utils {
    /// <summary>
    /// Lets XAML give Source as the extension's content value without naming it.
    /// </summary>
    [ContentProperty("Source")]
    class ImageResourceExtension : IMarkupExtension {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) {
            if (Source == null) {
                return null;
            }

            var resourceId = "Cylazo.X.Droid.Resource." + Source;
            return ImageSource.FromResource(resourceId);
        }
    }
}
