namespace ElneRel
{
	partial class UpdateForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
			this.mYesButton = new System.Windows.Forms.Button();
			this.mLaterButton = new System.Windows.Forms.Button();
			this.mUpdateDescLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mYesButton
			// 
			this.mYesButton.AccessibleDescription = null;
			this.mYesButton.AccessibleName = null;
			resources.ApplyResources(this.mYesButton, "mYesButton");
			this.mYesButton.BackgroundImage = null;
			this.mYesButton.Name = "mYesButton";
			this.mYesButton.UseVisualStyleBackColor = true;
			this.mYesButton.Click += new System.EventHandler(this.mYesButton_Click);
			// 
			// mLaterButton
			// 
			this.mLaterButton.AccessibleDescription = null;
			this.mLaterButton.AccessibleName = null;
			resources.ApplyResources(this.mLaterButton, "mLaterButton");
			this.mLaterButton.BackgroundImage = null;
			this.mLaterButton.Name = "mLaterButton";
			this.mLaterButton.UseVisualStyleBackColor = true;
			this.mLaterButton.Click += new System.EventHandler(this.mLaterButton_Click);
			// 
			// mUpdateDescLabel
			// 
			this.mUpdateDescLabel.AccessibleDescription = null;
			this.mUpdateDescLabel.AccessibleName = null;
			resources.ApplyResources(this.mUpdateDescLabel, "mUpdateDescLabel");
			this.mUpdateDescLabel.Name = "mUpdateDescLabel";
			this.mUpdateDescLabel.Click += new System.EventHandler(this.mUpdateDescLabel_Click);
			// 
			// UpdateForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.mUpdateDescLabel);
			this.Controls.Add(this.mLaterButton);
			this.Controls.Add(this.mYesButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateForm";
			this.Load += new System.EventHandler(this.UpdateForm_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button mYesButton;
		private System.Windows.Forms.Button mLaterButton;
		private System.Windows.Forms.Label mUpdateDescLabel;
	}
}
