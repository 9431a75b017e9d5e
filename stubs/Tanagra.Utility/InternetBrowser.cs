// Stand-in for the maker's browser helper: hands the url to the desktop's opener (xdg-open), which starts the browser.
using System.Diagnostics;

namespace Tanagra.Utility
{
	public static class InternetBrowser
	{
		public static void LaunchBrowser(string url)
		{
			Process.Start("xdg-open", url);
		}
	}
}
