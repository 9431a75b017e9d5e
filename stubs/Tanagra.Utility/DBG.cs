// Stand-in for the maker's logger: writes a timestamped line with its level to standard error.
using System;

namespace Tanagra.Utility
{
	public static class DBG
	{
		public static void INFO(string message)
		{
			Write("INFO", message);
		}

		public static void ERROR(string message)
		{
			Write("ERROR", message);
		}

		private static void Write(string level, string message)
		{
			Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + message);
		}
	}
}
