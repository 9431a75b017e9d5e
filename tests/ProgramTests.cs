/*
 * Drives the update program end to end: each test writes an update descriptor to the file named by
 * the UpdateUrl setting, runs Main in-process and clicks a dialog button through reflection. Shell
 * scripts stand in for the browser opener and the installer, and leave marker files that the tests
 * poll for.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElneRel.Tests
{
	public class ProgramTests
	{
		private readonly string mWork = Path.Combine(Path.GetTempPath(), "elnerel-tests");
		private readonly string mDownloads = Path.Combine(ConfigurationInfo.GetAppDataSubDir(), "temp");

		/// <summary>
		/// Clearing both folders leaves no installer from an earlier test, and the installed
		/// version 1.0.0 is the base every version comparison uses.
		/// </summary>
		public ProgramTests()
		{
			foreach (string dir in new[] { mWork, mDownloads })
			{
				if (Directory.Exists(dir))
				{
					Directory.Delete(dir, true);
				}
			}
			Directory.CreateDirectory(mWork);
			RegistryInfo.SetLocalMachineValue("Version", "1.0.0");
		}

		[Fact]
		public void NoNewerVersionOrNoServer_ShowsNoDialog()
		{
			// 1.0.0 equals the installed version, so it is not newer; after the descriptor is
			// deleted the read fails, and no dialog is expected either way.
			Serve("1.0.0", "http://localhost/setup.exe", "True");
			Assert.Null(RunMain("mLaterButton"));

			File.Delete(ConfigurationManager.AppSettings["UpdateUrl"]);
			Assert.Null(RunMain("mLaterButton"));
		}

		[Fact]
		public void NewerVersionWithoutDirectDownload_YesHandsUrlToBrowser()
		{
			string bin = Path.Combine(mWork, "bin");
			Directory.CreateDirectory(bin);
			WriteScript(Path.Combine(bin, "xdg-open"), "echo \"$1\" > \"$0.url\"");
			// The fake xdg-open is found first on PATH and writes its first argument to a file
			// beside itself.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
			Serve("1.1", "http://localhost/download", "False");

			Assert.Equal("A new version of TestProduct is available. Do you want to update now?", RunMain("mYesButton"));
			Assert.True(WaitFor(Path.Combine(bin, "xdg-open.url")));
			Assert.Equal("http://localhost/download", File.ReadAllText(Path.Combine(bin, "xdg-open.url")).Trim());
		}

		[Fact]
		public void NewerVersionWithDirectDownload_DownloadsInstaller_RemindMeLaterCloses()
		{
			string installer = Path.Combine(mWork, "setup.sh");
			File.WriteAllText(installer, "installer");
			// The URL is a file URI, and the program is expected to copy that file into the
			// download folder under its own name.
			Serve("2.0", new Uri(installer).AbsoluteUri, "True");

			Assert.NotNull(RunMain("mLaterButton"));
			Assert.Equal("installer", File.ReadAllText(Path.Combine(mDownloads, "setup.sh")));
		}

		[Fact]
		public void YesWithDownloadedInstaller_StopsProductAndStartsInstaller()
		{
			// already downloaded: the server's copy is not fetched again
			Directory.CreateDirectory(mDownloads);
			string installer = Path.Combine(mDownloads, "setup.sh");
			WriteScript(installer, "touch \"$0.ran\"");
			// The served URL names a file that doesn't exist, so the script already in the
			// download folder is what must run.
			Serve("2.0", new Uri(Path.Combine(mWork, "setup.sh")).AbsoluteUri, "True");

			// A renamed copy of sleep plays the running product.
			string productPath = Path.Combine(mWork, ConfigurationManager.AppSettings["ProcessName"]);
			File.Copy("/bin/sleep", productPath);
			Chmod(productPath);
			Process product = Process.Start(productPath, "60");

			Assert.NotNull(RunMain("mYesButton"));
			Assert.True(product.WaitForExit(5000));
			Assert.True(WaitFor(installer + ".ran"));
		}

		/// <summary>
		/// Runs Main; when the dialog shows, clicks the button and gives the dialog's text
		/// </summary>
		private static string RunMain(string button)
		{
			// Stays null when no dialog appears; the timer stops on finding the dialog so the
			// button is clicked only once.
			string text = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate
			{
				UpdateForm form = Application.OpenForms.OfType<UpdateForm>().FirstOrDefault();
				if (form != null)
				{
					timer.Stop();
					text = ((Label)Field(form, "mUpdateDescLabel")).Text;
					((Button)Field(form, button)).PerformClick();
				}
			};
			timer.Start();
			typeof(UpdateForm).Assembly.EntryPoint.Invoke(null, null);
			timer.Dispose();
			return text;
		}

		private static object Field(UpdateForm form, string name)
		{
			return typeof(UpdateForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static void Serve(string version, string url, string directDownload)
		{
			File.WriteAllText(ConfigurationManager.AppSettings["UpdateUrl"], "<UpdateVersion><Version>" + version
				+ "</Version><URL>" + url + "</URL><DirectDownload>" + directDownload + "</DirectDownload></UpdateVersion>");
		}

		private static void WriteScript(string path, string body)
		{
			File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
			Chmod(path);
		}

		private static void Chmod(string path)
		{
			Process.Start("chmod", "+x " + path).WaitForExit();
		}

		/// <summary>
		/// Polls every 100 ms, up to 50 times, since started scripts run as separate processes.
		/// </summary>
		private static bool WaitFor(string file)
		{
			for (int i = 0; i < 50 && !File.Exists(file); i++)
			{
				Thread.Sleep(100);
			}
			return File.Exists(file);
		}
	}
}
