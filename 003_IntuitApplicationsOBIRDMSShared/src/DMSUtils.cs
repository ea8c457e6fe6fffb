/*
 * Helpers for DMS paths: a lazily created shared instance, a prefix test, and a recursive builder
 * that joins folder display names from an ancestor down to a given folder. The builder reports
 * failures through an optional plugin-exception handler instead of throwing.
 */
using System;
using DMSAPI;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR.DMS.Shared
{
	public class DMSUtils
	{
		static DMSUtils _Instance;

		public static DMSUtils Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new DMSUtils();
				}
				return _Instance;
			}
		}

		public static bool IsDMSPath(string folderAndFileName)
		{
			return folderAndFileName.IndexOf(@"DMS:\") == 0;
		}

		public string CreateFullDMSPath(IDMSFolder parentFolder, IDMSFolder currentFolder, string pluginName)
		{
			if (parentFolder == null)
			{
				return string.Empty;
			}
			if (currentFolder == null)
			{
				return parentFolder.DisplayName;
			}
			try
			{
				string path = string.Empty;
				path += currentFolder.DisplayName;
				if (currentFolder.RecordID == parentFolder.RecordID)
				{
					return path;
				}
				currentFolder = currentFolder.ParentFolder;
				// Take a parent Clients with ID 1 and a current folder Returns, whose parent is
				// Smith, whose parent is Clients. The recursion stops at the matching RecordID and
				// yields Clients\Smith\Returns.
				path = string.Format("{0}\\{1}", CreateFullDMSPath(parentFolder, currentFolder, pluginName), path);
				return path;
			}
			catch (Exception xcp)
			{

				OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.DocumentNotFound, pluginName, "2.2.0", xcp), pluginName);
				return string.Empty;
			}
		}


		EventHandler<PluginExceptionEventArgs> _PluginException;
		protected void OnPluginException(Exception ex, string pluginName)
		{
			if (_PluginException != null)
			{
				_PluginException(this, new PluginExceptionEventArgs(ex, pluginName, "2.2.0"));
			}
		}
	}
}
