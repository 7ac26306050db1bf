using System.Diagnostics;

namespace PocketDice
{
	/// <summary>
	/// Opens pages in the desktop's browser.
	/// </summary>
	public class Launcher
	{
		/// <summary>
		/// Hands the page to xdg-open, with the handheld's backslashes turned into slashes: the
		/// folder that MONO_IOMAP=all gives Data. A failure to start throws.
		/// </summary>
		public static void OpenWebPage(string path) {
			ProcessStartInfo info = new ProcessStartInfo("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
			info.UseShellExecute = false;
			Process.Start(info);
		}
	}
}
