using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;

namespace RenveRel.KeepBluechattin
{
	/// <summary>
	/// Options kept in the settings file beside the program, one "name;value" a line
	/// </summary>
	internal static class SettingsManager
	{
		internal static NameValueCollection settings = new NameValueCollection();

		static string SettingsFile
		{
			get { return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Settings.cfg"); }
		}

		public static void LoadSettings()
		{
			settings = new NameValueCollection();
			using (StreamReader reader = new StreamReader(SettingsFile))
			{
				string[] setting;
				while ((setting = report.getToList(reader)).Length > 0)
				{
					// A line without ";" names no value and is skipped; the value keeps any ";" of its own.
					if (setting.Length > 1)
					{
						settings.Set(setting[0], String.Join(";", setting, 1, setting.Length - 1));
					}
				}
			}
		}

		public static void SaveSetting(string name, string value)
		{
			settings.Set(name, value);
			using (StreamWriter writer = new StreamWriter(SettingsFile))
			{
				foreach (string key in settings.AllKeys)
				{
					writer.WriteLine(key + ";" + settings[key]);
				}
			}
		}
	}
}
