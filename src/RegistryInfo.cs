using Microsoft.Win32;
using System.Configuration;

namespace ElneRel
{
	public class RegistryInfo
	{	
		/// <summary>
		/// Gets the local machine registry key value
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetLocalMachineValue(string name)
		{
			string val = string.Empty;

			try
			{
				using (RegistryKey bkey = Registry.LocalMachine.OpenSubKey(ConfigurationManager.AppSettings["RegistryKey"]))
				{
					if (bkey != null)
					{
						// Returns empty when the key is missing or reading fails, but null when
						// the key exists without this value. A non-string value fails the cast and
						// gives empty.
						val = (string)bkey.GetValue(name);
					}
				}
			}
			catch
			{ }

			return val;
		}

		/// <summary>
		/// Sets the local machine registry key value
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static void SetLocalMachineValue(string name, string value)
		{
			try
			{
				// Creates the key if absent. Writing under LocalMachine usually needs elevated
				// rights, and any failure is swallowed, so callers cannot tell whether the value
				// was stored.
				using (RegistryKey bkey = Registry.LocalMachine.CreateSubKey(ConfigurationManager.AppSettings["RegistryKey"]))
				{
					if (bkey != null)
					{
						bkey.SetValue(name, value);
					}
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Gets the current user registry key value
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetCurrentUserValue(string name)
		{
			string val = string.Empty;

			try
			{
				using (RegistryKey bkey = Registry.CurrentUser.OpenSubKey(ConfigurationManager.AppSettings["RegistryKey"]))
				{
					if (bkey != null)
					{
						// Same empty and null rules as GetLocalMachineValue.
						val = (string)bkey.GetValue(name);
					}
				}
			}
			catch
			{ }

			return val;
		}

		/// <summary>
		/// Sets the current user registry key value
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static void SetCurrentUserValue(string name, string value)
		{
			try
			{
				using (RegistryKey bkey = Registry.CurrentUser.CreateSubKey(ConfigurationManager.AppSettings["RegistryKey"]))
				{
					if (bkey != null)
					{
						bkey.SetValue(name, value);
					}
				}
			}
			catch
			{ }
		}
	}
}
