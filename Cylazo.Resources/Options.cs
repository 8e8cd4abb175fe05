/*
 * Keeps the application's settings as one shared instance, read from and written to a JSON file
 * under the ProgramData folder. Settings is null until Load runs, so Load has to be called before
 * Settings, SaveCss or Reset is used. Reset swaps in default settings but keeps the activation key
 * and email, then writes both the JSON file and a stylesheet. The stylesheet is built from a text
 * template with eight font placeholders filled in. Dispose and the finalizer both save the
 * settings.
 */
using System;
using System.IO;
using Cylazo.Resources.Model;
using Formatting = Newtonsoft.Json.Formatting;
using JsonConvert = Newtonsoft.Json.JsonConvert;

namespace Cylazo.Resources {
  public class Options :IDisposable {

    private const string SettingsFile = "settings.json";
    private const string CssTemplate= "style_template.css";
    private const string CssFile= "verbstyle.css";

    /// <summary>
    /// Stays null until Load assigns it.
    /// </summary>
    private Model.Settings _settings;

    public static readonly Options Instance;
    ~Options() {
      Dispose();
    }

    public void Save() {
      var fileName = Path.Combine(Environment.ExpandEnvironmentVariables("%ProgramData%\\Cylazo10"), SettingsFile);
      var json = JsonConvert.SerializeObject(_settings, Formatting.Indented);

      Directory.CreateDirectory(Path.GetDirectoryName(fileName));
      File.WriteAllText(fileName, json);
    }

    public void SaveCss() {

      var templ = ResourceReader.Instance.GetText(CssTemplate);

      // Replace swaps every occurrence of the token for that font's AsCss text, and leaves the
      // template unchanged if the token is absent.
      templ = templ.Replace("%FONT1%", Settings.General.Font1.AsCss());
      templ = templ.Replace("%FONT2%", Settings.General.Font2.AsCss());
      templ = templ.Replace("%FONT3%", Settings.General.Font3.AsCss());
      templ = templ.Replace("%FONT4%", Settings.General.Font4.AsCss());
      templ = templ.Replace("%FONT5%", Settings.General.Font5.AsCss());
      templ = templ.Replace("%FONT6%", Settings.General.Font6.AsCss());
      templ = templ.Replace("%FONT7%", Settings.General.Font7.AsCss());
      templ = templ.Replace("%FONT8%", Settings.General.Font8.AsCss());

      var folder = Environment.ExpandEnvironmentVariables("%ProgramData%\\Cylazo10\\html\\");
      var filePath = Path.Combine(folder, CssFile);

      if (!Directory.Exists(folder)) {
        Directory.CreateDirectory(folder);
      }

      File.WriteAllText(filePath, templ);

    }

    public void Load() {
      var fileName = Path.Combine(Environment.ExpandEnvironmentVariables("%ProgramData%\\Cylazo10"), SettingsFile);
      if (File.Exists(fileName)) {
        // If no file exists yet, default settings are used instead.
        _settings = JsonConvert.DeserializeObject<Model.Settings>(File.ReadAllText(fileName));
      } else {
        _settings = new Model.Settings();
      }
    }

    public void Reset() {
      // These two values are read before the settings object is replaced, so they survive the
      // reset.
      var act = Settings.Activization.ActivationKey;
      var em = Settings.Activization.Email;
      _settings= new Model.Settings();

      Settings.Activization.ActivationKey = act;
      Settings.Activization.Email= em;
      // The JSON file is written first, then the stylesheet, so both reflect the new defaults.
      Save();
      SaveCss();

    }

    public Model.Settings Settings { get {return _settings;} }

    public Options() {
    }

    static Options() {
      // The shared instance is created without loading, so its settings stay null until Load is
      // called.
      Instance = new Options();
    }

    public void Dispose() {
      Save();
    }
  }
}
