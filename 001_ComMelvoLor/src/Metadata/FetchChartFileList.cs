using System;
using System.Collections;
using System.IO;
using Com.MelvoLor.GeoChart.GENERIC;

namespace Com.MelvoLor.Metadata
{
	/// <summary>
	/// One map file of a charts folder, as a list of them shows it.
	/// </summary>
	public class FetchChartFileList
	{
		public string ID;
		/// <summary>
		/// The file's name without its extension.
		/// </summary>
		public string Name;
		public string FriendlyName;
		public string Description;
		public string FilePath;

		public override string ToString()
		{
			return FriendlyName;
		}

		/// <summary>
		/// The maps of a folder (its *.xml files), by file name; a file that is not a map is left
		/// out.
		/// </summary>
		public static FetchChartFileList[] Fetch(string folder)
		{
			ArrayList found = new ArrayList();
			if (Directory.Exists(folder))
			{
				string[] files = Directory.GetFiles(folder, "*.xml");
				Array.Sort(files);
				foreach (string file in files)
				{
					try
					{
						GeoChartMetadata map = new GeoChartMetadata();
						map.InitGeoChartMetadata(file);
						FetchChartFileList entry = new FetchChartFileList();
						entry.ID = map.GetID();
						entry.Name = Path.GetFileNameWithoutExtension(file);
						entry.FriendlyName = map.GetName();
						entry.Description = map.GetDescription();
						entry.FilePath = file;
						found.Add(entry);
					}
					catch (Exception)
					{
					}
				}
			}
			return (FetchChartFileList[])found.ToArray(typeof(FetchChartFileList));
		}
	}
}
