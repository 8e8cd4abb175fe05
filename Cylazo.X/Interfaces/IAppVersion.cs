namespace Cylazo.X.Interfaces {
    /// <summary>
    /// What the platform tells the pages: the page style, the verb templates and the app version.
    /// </summary>
    public interface IAppVersion {
        string GetCss();
        string GetVerbTemplate(string filename);
        string GetVersion();
        string GetBuild();
    }
}
