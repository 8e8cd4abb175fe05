/*
 * Handles activation of this copy on this machine, using values kept in
 * Options.Instance.Settings.Activization. A machine key comes from the C: volume serial number.
 * Locally, IsActivated recomputes a 30-character code from key plus email with GetPassword and
 * compares it with the stored activation key. Online, the version, key+email and names are sent as
 * a query, either as a URL for the caller or posted to a REST service whose JSON reply becomes a
 * Model.Activization. With the parameterless constructor _version is null, so only PrivateKey,
 * GetPassword and IsActivated are usable.
 */
using System;
using System.Management;
using System.Security.Cryptography;

namespace Cylazo.Resources
{
    public class ActivationManager
    {
        /// <summary>
        /// Version reported to the activation service as Major.Minor.Build; null when the
        /// parameterless constructor was used.
        /// </summary>
        private Version _version;

        public ActivationManager(Version version)
        {
            _version = version;
        }
        public ActivationManager()
        {
            _version = null;
        }

        /// <summary>
        /// Builds the activation URL without calling it. The key value is the stored private key
        /// joined directly with the email, the same string IsActivated passes to GetPassword.
        /// </summary>
        public string ActivizationUrl(string email, string firstname, string lastname)
        {
            string key = Options.Instance.Settings.Activization.PrivateKey;
            string baseUrl = "http://www.conjugator.example/download/jumper.php?version=activatev10";

            string version = _version.Major + "." + _version.Minor + "." + +_version.Build;
            string query = string.Format("&versionnumber={0}&key={1}&email={2}&firstname={3}&lastname={4}",
                            version, key + email, email, firstname, lastname);

            return baseUrl + query;
        }
        /// <summary>
        /// Posts the same query as ActivizationUrl and deserializes the JSON reply. Because the
        /// catch takes every exception (network, parse, null _version), the result is null on any
        /// failure and callers must check for it.
        /// </summary>
        private Model.Activization OnlineActivization(string email, string firstname, string lastname)
        {
            var rs = new Cylazo.RestService.RestService("http://www.conjugator.example/download/jumper.php?version=activatev10json");

            Model.Activization activization;

            try
            {
                string key = Options.Instance.Settings.Activization.PrivateKey;

                string version = _version.Major + "." + _version.Minor + "." + +_version.Build;
                string query = string.Format("&versionnumber={0}&key={1}&email={2}&firstname={3}&lastname={4}",
                                version, key + email, email, firstname, lastname);

                string result = rs.CallRestService(query, null, Cylazo.RestService.RestService.MethodType.POST, "application/json; charset=utf-8");

                activization = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.Activization>(result);
            }
            catch { activization = null; }

            return activization;
        }

        /// <summary>
        /// Maps each of the first 30 characters of s to one character of b. It takes the index n of
        /// the character in a (-1 if absent), adds its position i and the offset w, and wraps
        /// modulo b's length of 63. For example, with w = 2015, a character at index 10 of a in
        /// position 0 gives p = 2025 and c = 2025 % 63 = 9. Shorter input is first padded from b,
        /// and characters past the 30th are ignored.
        /// </summary>
        public string GetPassword(int w, string s)
        {
            string a = @"@ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            string b = @"tilauksetperuutuksetjaosoitteenmuutoksettulevatvoimaanviikonkul";
            string r;
            int c;
            int i;
            int p;
            int n;
            string k;
            if (s.Length < 30)
            {
                while (s.Length < 30)
                {
                    s = s + b.Substring(s.Length - 1, 1);
                }
            }
            k = "";
            i = 0;
            while (i < 30)
            {
                r = s.Substring(i, 1);
                n = a.IndexOf(r);
                p = n + i + w;
                c = p % b.Length;
                k = k + b.Substring(c, 1);
                i = i + 1;
            }
            return k;
        }

        /// <summary>
        /// Get fetches the WMI instance for logical disk C: before its VolumeSerialNumber is read,
        /// so the key depends on that volume and changes if it is reformatted.
        /// </summary>
        public string PrivateKey()
        {
            string driver = "C";           
            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + driver + @":""");
            disk.Get();

            string key = disk["VolumeSerialNumber"].ToString();

            return key;
        }

        /// <summary>
        /// Returns false when either the activation key or the email is empty. Otherwise it
        /// recomputes the code with offset 2015 and compares it with the stored key using
        /// case-sensitive ordinal Equals.
        /// </summary>
        public bool IsActivated()
        {
            string key = Options.Instance.Settings.Activization.PrivateKey;
            string activation = Options.Instance.Settings.Activization.ActivationKey;

            if (string.IsNullOrEmpty(activation)) return false;

            string email = Options.Instance.Settings.Activization.Email;
            if (string.IsNullOrEmpty(email)) return false;

            return GetPassword(2015, key + email).Equals(activation);
        }

        /// <summary>
        /// The email comes from settings, not from a parameter, so it must be stored before this
        /// call; a null result means activation failed.
        /// </summary>
        public Model.Activization Activate(string firstname, string lastname)
        {
            string email = Options.Instance.Settings.Activization.Email;
            return OnlineActivization(email, firstname, lastname);
        }
    }
}
