/*
 * Checks the settings helpers: a saved update date reads back and a missing file gives an empty
 * string, values read back from local machine and current user, and the app-data folders end in
 * ElneRelTest.
 */
using System;
using System.IO;
using Xunit;

namespace ElneRel.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void XmlManager_ReadsSavedUpdateDate_MissingFileGivesEmpty()
		{
			string saved = Path.Combine(ConfigurationInfo.GetAppDataSubDir(), "update.xml");
			if (File.Exists(saved))
			{
				File.Delete(saved);
			}
			// The date is saved without a path, so the test expects it in update.xml under the
			// app-data folder, which it cleared first.
			XmlManager.SaveUpdateDate("2026-12-13");
			Assert.Equal("2026-12-13", XmlManager.GetUpdateDate(saved));
			Assert.Equal(string.Empty, XmlManager.GetUpdateDate(saved + ".missing"));
		}

		[Fact]
		public void RegistryInfo_ValuesReadBackInLocalMachineAndCurrentUser()
		{
			RegistryInfo.SetLocalMachineValue("Test", "machine");
			RegistryInfo.SetCurrentUserValue("Test", "user");
			Assert.Equal("machine", RegistryInfo.GetLocalMachineValue("Test"));
			Assert.Equal("user", RegistryInfo.GetCurrentUserValue("Test"));
		}

		[Fact]
		public void ConfigurationInfo_AppendsSettingsToAppData()
		{
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			Assert.Equal(appData + "/ElneRelTest", ConfigurationInfo.GetAppDataSubDir());
			Assert.Equal(appData + "/ElneRelTest/log", ConfigurationInfo.GetLogDir());
		}
	}
}
