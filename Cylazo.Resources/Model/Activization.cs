using Newtonsoft.Json;

namespace Cylazo.Resources.Model
{
    /// <summary>
    /// Activation data kept in settings. Every construction queries WMI for the disk serial,
    /// including construction by Settings and during JSON deserialization.
    /// </summary>
    public class Activization
    {
        private string _privateKey;

        public Activization()
        {
            _privateKey = new ActivationManager().PrivateKey();
        }

        /// <summary>
        /// Gets the Private Key based on current C:/ Disk Serial Number
        /// </summary>
        [JsonProperty("privateKey")]
        public string PrivateKey
        {
            get 
            {
                // If the stored value is null or empty, the serial is read live again on every get
                // rather than cached.
                if (!string.IsNullOrEmpty(_privateKey))
                    return _privateKey;

                return new ActivationManager().PrivateKey();
            }
            set { _privateKey = value; }
        }

        /// <summary>
        /// Gets or sets the email of the user who entered on Cylazo
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the public Key value returned by the registration web page
        /// </summary>
        [JsonProperty("activationKey")]
        public string ActivationKey { get; set; }
    }
}
