using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using GrassTrack.Paddock_Classes;
using System.IO;

namespace GrassTrack
{
	/// <summary>
    /// INNER WORKINGS
	/// <para>Serves as an interface for working with the CSV files that Grassmaster produces</para>
	/// </summary>
	static class FarmWalkManager
	{
		public static List<FarmWalk> FarmWalks = new List<FarmWalk>();

		public static List<string> CSVFileNames = new List<string>();

		/// <summary>
		/// Populates our list of all CSV file names that are in our data folder.
		/// </summary>
		public static void RegenerateFarmWalksList()
		{
			// Cleared first so that repeated calls do not duplicate walks.
			FarmWalks.Clear();

			List<string> properNamesForList = new List<string>();
            
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GrassTrack/CSV/");
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.PRO) {
				// The tag is matched anywhere in the full path. If no type matches, no files are
				// loaded.
				properNamesForList = Directory.GetFiles(path).Where(fp => fp.Contains("GMP")).ToList();
			}
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
			{
				properNamesForList = Directory.GetFiles(path).Where(fp => fp.Contains("GM2")).ToList();
			}
			if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.ONE) {
				properNamesForList = Directory.GetFiles(path).Where(fp => fp.Contains("GM1")).ToList();
			}

			foreach (var filePath in properNamesForList)
			{
				FarmWalks.Add(new FarmWalk(filePath));
			}

			// Now order them into descending order by DateTime
			FarmWalks = FarmWalks.OrderByDescending(d => d.DateTime).ToList();
		}

		public static void UnloadAllFarmWalks() {
			foreach (var farmwalk in FarmWalks) {
				// The walks stay in the list after unloading.
				farmwalk.Unload();
			}
		}
	}
}
