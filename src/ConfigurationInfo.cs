using System;
using System.Configuration;

namespace ElneRel
{
	public class ConfigurationInfo
	{
		/// <summary>
		/// Gets the log directory
		/// 
		/// gets path from app.exe.config file
		/// </summary>
		/// <returns></returns>
		public static string GetLogDir()
		{
			string logDir = string.Empty;
			try
			{
				logDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				// Plain concatenation adds no separator, so the LogDir setting must begin with
				// one; a missing key leaves only the ApplicationData path.
				logDir += ConfigurationManager.AppSettings["LogDir"];
			}
			catch { }

			return logDir;
		}

		/// <summary>
		/// Gets the appdata folder for the application
		/// 
		/// gets path from app.exe.config file
		/// </summary>
		/// <returns></returns>
		public static string GetAppDataSubDir()
		{
			string subDir = string.Empty;
			try
			{
				subDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				// Same rule as LogDir: SubDir must start with a separator.
				subDir += ConfigurationManager.AppSettings["SubDir"];
			}
			catch { }

			return subDir;
		}
	}
}
