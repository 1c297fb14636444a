using System;
using System.IO;
using System.Reflection;

namespace RenveRel.KeepBluechattin
{
	/// <summary>
	/// Appends timestamped lines to the log file beside the program
	/// </summary>
	internal static class Log
	{
		public static void Write(string text)
		{
			File.AppendAllText(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "KeepBluechattin.log"),
				DateTime.Now.ToString() + " " + text + Environment.NewLine);
		}
	}
}
