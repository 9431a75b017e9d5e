/*
 * Stores and reads a single update date string in a small XML file shaped as date/updateDate.
 * Errors are logged, and the read then returns an empty string.
 */
using System;
using Tanagra.Utility;
using System.IO;
using System.Xml;

namespace ElneRel
{
	public class XmlManager
	{
		public static void SaveUpdateDate(string update)
		{
			try
			{
				XmlDocument xdoc = new XmlDocument();
				XmlElement root = xdoc.CreateElement("date");

				XmlElement subelem = xdoc.CreateElement("updateDate");
				subelem.InnerText = update;
				root.AppendChild(subelem);
				xdoc.AppendChild(root);

				string path = ConfigurationInfo.GetAppDataSubDir();
				// An empty path from GetAppDataSubDir makes CreateDirectory throw, so nothing is
				// written.
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				string updatePath = path + "\\update.xml";
				XmlTextWriter xtw = new XmlTextWriter(updatePath, null);
				xtw.Formatting = Formatting.Indented;
				xdoc.Save(xtw);
				xtw.Close();
			}
			catch (Exception ex)
			{
				DBG.ERROR(ex.ToString());
			}
		}

		public static string GetUpdateDate(string path)
		{
			string result = string.Empty;

			try
			{
				XmlTextReader xtr = new XmlTextReader(path);
				// With no resolver, external entities or DTDs referenced by the file are not
				// fetched.
				xtr.XmlResolver = null;
				XmlDocument xdoc = new XmlDocument();
				xdoc.Load(xtr);
				XmlNode node = xdoc.SelectSingleNode("//updateDate");
				// A file without an updateDate element leaves node null; the exception is logged
				// and an empty string is returned.
				result = node.InnerText;
				xtr.Close();
			}
			catch (Exception ex)
			{
				DBG.ERROR(ex.ToString());
			}

			return result;
		}
	}
}
