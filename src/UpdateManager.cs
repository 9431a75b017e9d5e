using System;
using Tanagra.Utility;
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;

namespace ElneRel
{
	/// <summary>
	/// The update server's descriptor of the newest version
	/// </summary>
	public class UpdateVersion
	{
		public string Version;
		public string URL;
		public string DirectDownload;
	}

	public class UpdateManager
	{
		public UpdateVersion UpdateVersion;

		/// <summary>
		/// Reads the descriptor at UpdateUrl (from app.exe.config) and checks
		/// whether its version is newer than the installed one
		/// </summary>
		/// <returns></returns>
		public bool HasUpdates()
		{
			try
			{
				using (XmlReader reader = XmlReader.Create(ConfigurationManager.AppSettings["UpdateUrl"]))
				{
					UpdateVersion = (UpdateVersion)new XmlSerializer(typeof(UpdateVersion)).Deserialize(reader);
				}
				string installed = RegistryInfo.GetLocalMachineValue("Version");
				DBG.INFO("ElneRel::HasUpdates - server version " + UpdateVersion.Version + ", installed " + installed);
				return new Version(UpdateVersion.Version) > new Version(installed);
			}
			catch (Exception ex)
			{
				DBG.ERROR(ex.ToString());
			}

			return false;
		}
	}
}
