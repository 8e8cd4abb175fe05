/*
 * Registered with Xamarin.Forms' DependencyService by the assembly attribute, so pages can resolve
 * IAppVersion; the style and verb templates are read through HtmlUtils as embedded asset strings,
 * and the version and build come from the assembly's version number.
 */
using System.Reflection;
using Cylazo.X.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(Cylazo.X.Utils.AppVersion))]

namespace Cylazo.X.Utils {
    /// <summary>
    /// Serves the embedded style and verb templates and the assembly's version.
    /// </summary>
    internal class AppVersion : IAppVersion {
        private static System.Version Version => typeof(AppVersion).GetTypeInfo().Assembly.GetName().Version;

        public string GetCss() => new HtmlUtils().GetAssetString("html.style.css");

        public string GetVerbTemplate(string filename) => new HtmlUtils().GetAssetString(filename);

        public string GetVersion() => $"{Version.Major}.{Version.Minor}";

        public string GetBuild() => Version.Build.ToString();
    }
}
