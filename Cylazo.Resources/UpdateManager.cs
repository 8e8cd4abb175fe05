using System;
using System.Linq;

using Cylazo.Resources.Model;

using Newtonsoft.Json;
using Cylazo.RestService;

namespace Cylazo.Resources
{
	/// <summary>
	/// Performs all actions holding with updating the program
	/// It checks for new updates on the server
	/// </summary>
	public class UpdateManager
	{
		/// <summary>
		/// Null until a server response is deserialized; set even if its version string then fails
		/// to parse.
		/// </summary>
		DownloadVersion _downloadVersion;
		Version _currentVersion;

		public UpdateManager(Version thisVersion)
		{
			_downloadVersion = null;
			_currentVersion = thisVersion;
		}

		public DownloadVersion DownloadVersion
		{
			get { return _downloadVersion; }
		}

		/// <summary>
		/// Returns the difference of days between the two days
		/// </summary>
		/// <param name="d1"></param>
		/// <param name="d2"></param>
		/// <returns></returns>
		private int DaysBetween(DateTime d1, DateTime d2)
		{
			// Only whole days count; 1 day 23 hours gives 1.
			return d1.Subtract(d2).Days;
		}

		private void SaveLastUpdateCheck()
		{
			Options.Instance.Settings.General.LastUpdateCheck = DateTime.Now;
			Options.Instance.Save();
		}

		/// <summary>
		/// Returns true of the last version check is older then the given days
		/// </summary>
		/// <returns></returns>
		public bool NeedUpdateCheck()
		{
			DateTime? lastupdateCheck = Options.Instance.Settings.General.LastUpdateCheck;

			// Recording now on first run makes the first query wait a full interval.
			if(lastupdateCheck == null)
			{
				lastupdateCheck = DateTime.Now;
				SaveLastUpdateCheck();
			}

			// A negative interval turns update checks off.
			if(Options.Instance.Settings.General.CheckUpdateInterval.Value < 0)
				return false;

			int daysSinceLastCheck = DaysBetween(DateTime.Now, lastupdateCheck.Value);

			// if the days from the last check is greated then the update check interval
			// we need to check for new updates
			return (daysSinceLastCheck >= Options.Instance.Settings.General.CheckUpdateInterval);
		}

		/// <summary>
		/// Queries the remote server for updates
		/// </summary>
		/// <note>
		/// If there is an error querying the remote server we assume there is
		/// currently no update available</note>
		/// <returns>True if the current version is uptodate. False if there is a new update available.</returns>
		public bool IsCurrentVersionUptodate()
		{
			RestService.RestService rs = new RestService.RestService("http://downloads.example/download/jumper.php?version=cylazo10");

			try
			{
				string responseJson = rs.CallRestService(null, null, RestService.RestService.MethodType.GET, "application/json; charset=utf-8");
				
				_downloadVersion = JsonConvert.DeserializeObject<DownloadVersion>(responseJson);

				Version newVersion = new Version(_downloadVersion.Version);
				Version thisVersion = new Version(_currentVersion.Major, _currentVersion.Minor, _currentVersion.Build);

				int result = thisVersion.CompareTo(newVersion);

				// Saved only after a successful compare, so a failed query is retried on the next
				// check.
				SaveLastUpdateCheck();

				// Equal versions count as current.
				return (result >= 0);
			}
			catch
			{
				// fehler ist aufgetreten, wahrscheinlich keine internetverbindung, weise update ohne fehlermeldung ab
				return true;
			}
		}
	}
}
