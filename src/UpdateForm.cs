/*
 * Shows the update prompt and acts on the user's choice. In browser mode (directDownload false),
 * Yes opens the update URL. Otherwise Yes ends every process named by the ProcessName setting and
 * starts the installer at Program.UpdatePath, which Main sets before showing the dialog. Branding
 * is applied in the constructor, before the form loads.
 */
using System;
using Tanagra.Utility;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Configuration;

namespace ElneRel
{
	public partial class UpdateForm : Form
	{
		private string mProductName = string.Empty;
		/// <summary>
		/// Defaults to true, so a form built with the parameterless constructor runs the local
		/// installer when Yes is clicked.
		/// </summary>
		private bool mDirectDownload = true;
		private string mUrl = string.Empty;

		public UpdateForm()
		{
			InitializeComponent();

			DoBranding();
		}

		public UpdateForm(bool directDownload, string url)
			: this()
		{
			this.mDirectDownload = directDownload;
			this.mUrl = url;
		}

		private void DoBranding()
		{
			Branding branding = Branding.Instance;
			branding.SetWindowIcon(this);

			bool bg = branding.SetWindowBackground(this);
			if (bg)
			{
				// bg image exists
				branding.SetRegularTextColor(mUpdateDescLabel);
			}
			branding.SetButton(mYesButton);
			branding.SetButton(mLaterButton);
			this.mProductName = branding.GetName(Branding.NameType.Basic);

			// The label text from resources is used as a format string, so any {0} in it becomes
			// the product name.
			this.mUpdateDescLabel.Text = string.Format(this.mUpdateDescLabel.Text, this.mProductName);
		}

		private void mYesButton_Click(object sender, System.EventArgs e)
		{
			if (!this.mDirectDownload)
			{
				InternetBrowser.LaunchBrowser(mUrl);
				this.Close();
			}
			else
			{
				try
				{
					string processName = ConfigurationManager.AppSettings["ProcessName"];
					Process[] ps = Process.GetProcessesByName(processName);
					foreach (Process p in ps)
					{
						p.Kill();
					}

					// Process.Kill returns without waiting for exit, so the installer starts three
					// seconds later.
					Thread.Sleep(3000);

					//start an update process 
					Process.Start(Program.UpdatePath);

					this.Close();
				}
				catch (Exception ex)
				{
					// On failure the form stays open, so the user can retry or choose later.
					DBG.ERROR(ex.ToString());
				}
			}

		}

		private void mLaterButton_Click(object sender, System.EventArgs e)
		{
			DBG.INFO("The latest update couldn't be installed, because user click \"Remind me later\" button.");
			this.Close();
		}

		private void UpdateForm_Load(object sender, EventArgs e)
		{

		}

		private void mUpdateDescLabel_Click(object sender, EventArgs e)
		{

		}
	}
}
