/*
 * Runs the main window's message loop until that window closes.
 */
using System;
using System.Windows.Forms;

namespace RenveRel.KeepBluechattin
{
	/// <summary>
	/// Application start
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
