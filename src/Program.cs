using System;
using System.Windows.Forms;
using Tanagra.Utility;
using System.Net;
using System.IO;

namespace ElneRel
{
	static class Program
	{
		public static string UpdatePath = string.Empty;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			DBG.INFO("ElneRel::Main - checking for updates");
			UpdateManager updateManager = new UpdateManager();
			if (updateManager.HasUpdates())
			{
				// DirectDownload is text; only the exact, case-sensitive "True" downloads the
				// package, and any other value opens the browser.
				if (updateManager.UpdateVersion.DirectDownload == bool.TrueString)
				{
					// server with major update, check if we have it already
					try
					{
						string sTempPath = string.Empty;
						try
						{
							sTempPath = Path.Combine(ConfigurationInfo.GetAppDataSubDir(), "temp");
						}
						catch (Exception ex)
						{
							DBG.ERROR(ex.ToString());
						}

						try
						{
							if (!Directory.Exists(sTempPath))
							{
								DBG.INFO("ElneRel::main - Creating directory " + sTempPath);
								Directory.CreateDirectory(sTempPath);
							}
						}
						catch (Exception ex)
						{
							DBG.ERROR(ex.ToString());
						}

						// are we in local menu? 
						int lastIndex = updateManager.UpdateVersion.URL.LastIndexOf("/");
						// The file name is the text after the last '/', so a URL ending in
						// /pkg/setup.exe gives setup.exe.
						string fileName = updateManager.UpdateVersion.URL.Substring(lastIndex + 1,
							updateManager.UpdateVersion.URL.Length - lastIndex - 1);
						string updatePath = Path.Combine(sTempPath, fileName);

						DBG.INFO("ElneRel::main - Checking if " + updatePath + " exists");
						// A file of the same name is reused without downloading again.
						if (File.Exists(updatePath))
						{
							// UpdateForm starts this path when the user accepts, so it must be set
							// before the dialog opens.
							UpdatePath = updatePath;
							DBG.INFO("ElneRel::main - " + updatePath + " exists, showing dialog");
							UpdateForm ui = new UpdateForm();
							ui.ShowDialog();
						}
						else
						{
							string tempPath = string.Empty;
							try
							{
								// not in local memnu, so download it in Temp file, because download will return 0 bytes, when Program Files directory is using. This issue is fixed with Win7 secure mechanism
								tempPath = Path.GetTempFileName();

								// get it
								WebClient wc = new WebClient();

								DBG.INFO("ElneRel::main - download path :  " + updateManager.UpdateVersion.URL + " to : " + tempPath);
								// Downloading to a temp file first keeps a partial download from
								// sitting at updatePath, where the existence check would reuse it
								// next time.
								wc.DownloadFile(updateManager.UpdateVersion.URL, tempPath);

								// move file from temp to Local menu
								File.Copy(tempPath, updatePath, true);	
  
								// ensure that we don't have any garbage in Temp directory
								if (File.Exists(tempPath))
								{
									File.Delete(tempPath);
								}

								DBG.INFO("ElneRel::main - The major update was successfully downloaded, showing dialog");

								UpdatePath = updatePath;
								UpdateForm ui = new UpdateForm();
								ui.ShowDialog();
							}
							catch (Exception ex)
							{
								DBG.ERROR(ex.Message);

								// a failed download or copy leaves no garbage in Temp directory either
								if (File.Exists(tempPath))
								{
									File.Delete(tempPath);
								}
							}
						}
					}
					catch (Exception ex)
					{
						DBG.ERROR(ex.ToString());
					} 
				}
				else
				{
					// This form opens the URL in a browser instead of running a file.
					UpdateForm ui = new UpdateForm(false, updateManager.UpdateVersion.URL);
					ui.ShowDialog();
				}
			}
		}
	}
}
