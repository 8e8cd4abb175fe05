/*
 * Holds a version string and a download link, read from the JSON keys version and download.
 */
using System;
using Newtonsoft.Json;

namespace Cylazo.Resources.Model
{
    public class DownloadVersion
    {
        public DownloadVersion() { }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("download")]
        public string DownloadLink { get; set;}
    }
}
