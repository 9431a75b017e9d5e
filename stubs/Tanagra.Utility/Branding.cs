// Stand-in for the maker's branding: the product name, window icon and background image come from the appSettings.
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Tanagra.Utility
{
	public class Branding
	{
		public enum NameType { Basic }

		public static readonly Branding Instance = new Branding();

		public string GetName(NameType type)
		{
			return ConfigurationManager.AppSettings["ProductName"];
		}

		public void SetWindowIcon(Form form)
		{
			string file = ConfigurationManager.AppSettings["WindowIcon"];
			if (File.Exists(file))
			{
				form.Icon = new Icon(file);
			}
		}

		/// <summary>
		/// Sets the background image when its file is there, and says whether it did
		/// </summary>
		public bool SetWindowBackground(Form form)
		{
			string file = ConfigurationManager.AppSettings["BackgroundImage"];
			if (!File.Exists(file))
			{
				return false;
			}
			form.BackgroundImage = Image.FromFile(file);
			return true;
		}

		public void SetRegularTextColor(Control control)
		{
			control.ForeColor = Color.White;
			control.BackColor = Color.Transparent;
		}

		public void SetButton(Button button)
		{
			button.FlatStyle = FlatStyle.Flat;
			button.BackColor = Color.White;
			button.ForeColor = Color.Black;
		}
	}
}
