// Stand-in for the maker's browser helper: hands the url to the desktop, which opens it in the browser.
using System.Diagnostics;

namespace Tanagra.Utility
{
	public static class InternetBrowser
	{
		public static void LaunchBrowser(string url)
		{
			Process.Start(url);
		}
	}
}
