using System;
using System.IO;
using System.Xml.Serialization;
using DMSAPI;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Diagnostics;

namespace Intuit.Applications.OBIR
{
	/// <summary>
	/// Holds one OBIRConfiguration in memory. Most members throw until LoadConfiguration has
	/// created it, and writes reach disk only through SaveConfiguration.
	/// </summary>
	internal class OBIRConfigurationManager : IOBIRConfigurationManager
	{
		#region Members
		
		private OBIRConfiguration m_configuration;

		/// <summary>
		/// Static store for the active product year shared by all instances.
		/// </summary>
		private static string _ActiveProductYear = string.Empty;

		/// <summary>
		/// File name (with extension) for the config file.
		/// </summary>
		private static readonly string mc_configFilename = "obir.config";

		#endregion

		#region Constant Strings

		public const string cImagesGroupName = "Images";
		public const string cProductIntegrationGroupName = "ProductIntegration";
		public const string cForceFileSystem = "ForceFileSystem";

		public const string cSupportedProductYears = "SupportedProductYears";

		public const string cWindowGroupName = "Window";
		public const string cLeftKey = "Left";
		public const string cTopKey = "Top";
		public const string cWidthKey = "Width";
		public const string cHeightKey = "Height";
		public const string cOffScreenDeviceName = "OffScreen";
		public const string cWindowStateKey = "WindowState";
		public const string cScreenDeviceNameKey = "ScreenDeviceName";

		public const bool cAutoDownloadKeyDefaultValue = true;
		public const string cPositionKey = "PositionKey";
		public const string cSizeKey = "SizeKey";
		public const string cDownloadGroupName = "Download";
		public const string cAutoDownloadKeyPrefix = "Autodownload";
		public const string cDownloadSubFolder = @"\Intuit\Quartz\Data";

		public const string cSaveGroupName = "Save";
		public const string cActiveProductYear = "ActiveProductYear";
		public const string cDMSInstalledKey = "DMSInstalled";
		public const string cFileSystemPathKeyPrefix = "FileSystemPath";
		public const string cDMSFolderPathKeyPrefix = "DMSFolderPath";

		public const string cImageQualityMessageDontAsk = "ImageQualityMessageDontAsk";
		/// <summary>
		/// Also serves as the literal "false" for DMSInstalled and as the ForceFileSystem default.
		/// </summary>
		public const string cImageQualityMessageDontAskValue = "false";

		public const string cAPIGuid = "6D111A9C-0ACC-4c63-A7AD-5542EF30D7D4";

		#endregion

		#region Interface IOBIRConfigurationManager

		/// <summary>
		/// Serializes the current configuration to an XML string that LoadFromString accepts.
		/// </summary>
		public override string ToString()
		{
			if (m_configuration == null)
			{
				throw new Exception("configuration not defined");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(OBIRConfiguration));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, m_configuration);
			return writer.ToString();
		}

		/// <summary>
		/// This function initializes a new instance of the OBIRConfiguration class
		/// from a serialized XML string.  This string can be saved inside an XML element in
		/// the Intuit product database. 
		/// </summary>
		/// <param name="xmlOptionsData">
		/// The XML string containing the serialized OBIRConfiguration data 
		/// as returned from the ToString() function.
		/// </param>
		public void LoadFromString(string xmlOptionsData)
		{
			// Only the empty string is rejected here. The existing configuration is required even
			// though it is replaced, and DMSInstalled is not refreshed as it is in
			// LoadConfiguration.
			if (xmlOptionsData == "")
			{
				throw new Exception("configuration LoadFromString xmlOptionsData is blank (ArgumentException)");
			}
			if (m_configuration == null)
			{
				throw new Exception("configuration not defined");
			}

			XmlSerializer serializer = new XmlSerializer(typeof (OBIRConfiguration));
			StringReader reader = new StringReader(xmlOptionsData);
			m_configuration = serializer.Deserialize(reader) as OBIRConfiguration;
		}

		/// <summary>
		/// Retrieves all product context data that has been serialized to a 
		/// standard OBIRConfiguration XML file.
		/// </summary>
		public void LoadConfiguration()
		{
			string pathFileName = GetConfigFilePath();

			// A missing file gives in-memory defaults only; nothing is written until
			// SaveConfiguration.
			if (!File.Exists(pathFileName))
			{
				m_configuration = new OBIRConfiguration();

				//  Initialize "Factory Defaults" - Opt Outs and Do Not shows are off.
				SetOBIRConfigDefaults();
				return;
			}
			
			// A failure to open the file reaches the caller; only deserialization errors fall back
			// to defaults.
			FileStream stream = new FileStream(pathFileName, FileMode.Open);

			try
			{
				XmlSerializer deserializer = new XmlSerializer(typeof(OBIRConfiguration));
				m_configuration = deserializer.Deserialize(stream) as OBIRConfiguration;
			}
			catch (Exception)
			{
				// if there were any issues in loading just replace this file with defaults
				m_configuration = new OBIRConfiguration();

				//  Initialize "Factory Defaults" - Opt Outs and Do Not shows are off.
				SetOBIRConfigDefaults();
			}
			finally
			{	
				stream.Close();
			}

			//  refresh our map of dynamic items 
			UpdateOBIRVariableConfig();
		}

		/// <summary>
		/// Saves all product context data to a standard OBIRConfiguration XML file.
		/// </summary>
		public void SaveConfiguration()
		{
			if (m_configuration == null)
			{
				throw new Exception("configuration not defined");
			}

			string pathFileName = GetConfigFilePath();

			// serialize the object 
			XmlSerializer serializer = new XmlSerializer(typeof(OBIRConfiguration));

			// Use a FileStream to serialize.
			FileStream stream = new FileStream(pathFileName, FileMode.Create);
			try
			{
				serializer.Serialize(stream, m_configuration);
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Returns the stored value even if it is empty. The default is used only when the group or
		/// key is absent, and lookups are exact and case-sensitive.
		/// </summary>
		public string ReadConfigurationItem(string groupName, string key, string defaultValue)
		{
			if (m_configuration == null || m_configuration.Groups == null)
			{
				return defaultValue;
			}

			OBIRConfigurationGroup configGroup = GetConfigGroup(groupName);
			if (configGroup == null)
			{
				return defaultValue;
			}

			OBIRConfigurationItem configItem = GetConfigItem(configGroup, key);
			if (configItem == null)
			{
				return defaultValue;
			}

			return configItem.Value;
		}

		/// <summary>
		/// Changes stay in memory, and missing groups and items are created on demand.
		/// </summary>
		public void WriteConfigurationItem(string groupName, string key, string value)
		{
			//  We should NEVER get here
			if (m_configuration == null)
			{
				throw new Exception("undefined configuration");
			}

			OBIRConfigurationGroup configGroup = GetConfigGroup(groupName);
			if (configGroup == null)
			{
				configGroup = CreateConfigGroup(groupName);
			}

			OBIRConfigurationItem configItem = GetConfigItem(configGroup, key);
			if (configItem == null)
			{
				configItem = CreateConfigItem(configGroup, key, value);
			}
			else
			{
				configItem.Value = value;
			}
		}
		#endregion

		#region Static

		/// <summary>
		/// Access-Point to the current active product year. This will be the selected product year code - typically "[YY]99".
		/// </summary>
		public static string ActiveProductYear
		{
			get
			{
				return OBIRConfigurationManager._ActiveProductYear;
			}
			set
			{
				OBIRConfigurationManager._ActiveProductYear = value;
			}
		}

		/// <summary>
		/// Product year "1299" gives "Autodownload_1299".
		/// </summary>
		public static string cAutoDownloadKey(string productYear)
		{
			return string.Format("{0}_{1}", cAutoDownloadKeyPrefix, productYear);
		}

		public static string cFileSystemPathKey(string productYear)
		{
			return string.Format("{0}_{1}", cFileSystemPathKeyPrefix, productYear);
		}

		public static string cDMSFolderPathKey(string productYear)
		{
			return string.Format("{0}_{1}", cDMSFolderPathKeyPrefix, productYear);
		}
		
		/// <summary>
		/// Query the sate file location.
		/// </summary>
		/// <returns>The full path to the state file.</returns>
		public static string GetConfigFilePath()
		{
			return Path.Combine(FileUtility.GetUserPath(), mc_configFilename);
		}

		#endregion

		#region Local Helpers

		/// <summary>
		/// Create the configuration defaults.
		/// </summary>
		private void SetOBIRConfigDefaults()
		{
			SetDownloadConfigGroupDefaults();
			SetProductIntegrationConfigGroupDefaults();
		}

		/// <summary>
		/// Check for any changes that have occured via product version and new features
		/// </summary>
		private void UpdateOBIRVariableConfig()
		{
			// Stores "true" or "false".
			string dbState = IsDMSInstalled() ? "true" : cImageQualityMessageDontAskValue;
			WriteConfigurationItem(cProductIntegrationGroupName, cDMSInstalledKey, dbState);
		}

		private void SetProductIntegrationConfigGroupDefaults()
		{
			// Adds a group without checking for an existing one, so it is only called on a fresh
			// configuration. Otherwise a duplicate would appear and lookups would find only the
			// first.
			OBIRConfigurationGroup configGroup = CreateConfigGroup(cProductIntegrationGroupName);
			string dbState = IsDMSInstalled() ? "true" : cImageQualityMessageDontAskValue;
			OBIRConfigurationItem dbConfig = CreateConfigItem(configGroup, cDMSInstalledKey, dbState);
		}

		public string DefaultDownloadFolder(string productYear)
		{
			// The key is built from ActiveProductYear. It falls back to "Document eSort" for DMS
			// and to C:\ for the file system.
			if(IsDMSInstalled())
				return ReadConfigurationItem(cSaveGroupName, cDMSFolderPathKey(ActiveProductYear), "Document eSort");
			else
				return ReadConfigurationItem(cSaveGroupName, cFileSystemPathKey(ActiveProductYear), @"C:\");
		}

		#region DMS Project Activity
		#region calculated results
		private bool m_IsDMSDemoMode;
		/// <summary>
		/// Cached per instance after the first successful check. If the COM call throws, the flag
		/// stays false and the next call retries.
		/// </summary>
		private bool m_DMSDemoChecked = false;
		#endregion

		/// <summary>
		/// Access to register whether we are in editions or for demo/lite mode.
		/// </summary>
		/// <remarks>Can warrant a change of the button bar.</remarks>
		public bool IsDMSDemoMode()
		{
			if (!m_DMSDemoChecked)
			{
				DMSApplication DMSApp = null;
				try
				{
					DMSApp = new DMSApplicationClass();
					if (DMSApp == null)
						throw new System.ArgumentNullException("DMSApp", "Error creating DMS Application COM Server.");

					// test for edition or demo/lite mode (as in Demo or Lite)
					DMSApp.InitializeDMS("");
					string dbPath = DMSApp.DatabasePath;

					m_IsDMSDemoMode = DMSApp.IsDemo;
				}
				finally
				{
					DMSApp = null;
				}
				
				// update state
				m_DMSDemoChecked = true;
			}
			return m_IsDMSDemoMode;
		}

		public bool IsDMSSupportVersion()
		{ 
			// A missing registry value means DMS is not registered.
			string dmsExeFile = Registry.GetValue(
				@"HKEY_CURRENT_USER\Software\Selrirex\DMS", 
				"Program", null) as string;
			if (dmsExeFile == null)
			{
				return false;
			}

			FileVersionInfo info = FileVersionInfo.GetVersionInfo(dmsExeFile);
			// Supported means 6.0.4 or later. 6.0.3 and 5.9 give false, while 6.0.4 and 6.1.0 give
			// true.
			if (info.ProductMajorPart > OBIRConstants.cMinSupportedDMSMajorVersion)
			{
				return true;
			}
			else if (info.ProductMajorPart < OBIRConstants.cMinSupportedDMSMajorVersion)
			{
				return false;
			}

			// major = 6.*.*.*
			else if (info.ProductMajorPart == OBIRConstants.cMinSupportedDMSMajorVersion)
			{
				if (info.ProductMinorPart > OBIRConstants.cMinSupportedDMSMinorVersion)
				{
					return true;
				}
				else if (info.ProductMinorPart < OBIRConstants.cMinSupportedDMSMinorVersion)
				{
					return false;
				}

				// major.minor = 6.0.*.*
				else if (info.ProductMinorPart == OBIRConstants.cMinSupportedDMSMinorVersion)
				{
					if (info.ProductBuildPart >= OBIRConstants.cMinSupportedDMSBuildVersion)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		public bool IsDMSInstalled()
		{
			return IsDMSInstalled(false);
		}

		public bool IsDMSInstalled(bool ignoreDemo)
		{
			// allow ignore (for testing)
			string forceFileSystem = ReadConfigurationItem(cProductIntegrationGroupName, cForceFileSystem, cImageQualityMessageDontAskValue);
			// Convert.ToBoolean accepts only "true" or "false" in any case and throws
			// FormatException otherwise.
			bool forceFSBool = Convert.ToBoolean(forceFileSystem);
			if (forceFSBool)
			{
				return false;
			}

			// Cheap checks run first, and the demo check comes last because it creates the DMS COM
			// server.
			object dmsExeFile = Registry.GetValue(
				@"HKEY_CURRENT_USER\Software\Selrirex\DMS", 
				"Program", null);
			if (dmsExeFile == null)
			{
				return false;
			}

			// supported version?
			if (!IsDMSSupportVersion())
			{
				return false;
			}

			// ignoreDemo skips the COM check entirely.
			if (!ignoreDemo) 
			{
				if (IsDMSDemoMode())
				{
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Query the installed app Machine Id (GUID)
		/// </summary>
		public string MachineID
		{
			get
			{
				// Empty when no MachineID has been stored.
				return ReadConfigurationItem("AuthGroup", "MachineID", string.Empty);
			}
		}
		#endregion

		/// <summary>
		/// Create Images configuration defaults.
		/// </summary>
		private void SetDownloadConfigGroupDefaults()
		{
			OBIRConfigurationGroup configGroup = CreateConfigGroup(cImagesGroupName);
			CreateConfigItem(configGroup, cImageQualityMessageDontAsk, cImageQualityMessageDontAskValue);
		}


		/// <summary>
		/// Returns the first group whose name matches exactly, or null when none does.
		/// </summary>
		private OBIRConfigurationGroup GetConfigGroup(string groupName)
		{
			if (m_configuration == null)
			{
				throw new Exception("null configuration");
			}
			if (m_configuration.Groups == null)
			{
				return null;
			}
			foreach (OBIRConfigurationGroup group in m_configuration.Groups)
			{
				if (group.GroupName == groupName)
				{
					return group;
				}
			}
			return null;
		}

		/// <summary>
		/// Always appends, even if a group of that name exists.
		/// </summary>
		private OBIRConfigurationGroup CreateConfigGroup(string groupName)
		{
			if (m_configuration == null)
			{
				throw new Exception("null configuration");
			}

			OBIRConfigurationGroup configGroup = new OBIRConfigurationGroup();
			configGroup.GroupName = groupName;
			if (m_configuration.Groups == null)
			{
				m_configuration.Groups = new List<OBIRConfigurationGroup>();
			}
			m_configuration.Groups.Add(configGroup);

			return configGroup;
		}

		private OBIRConfigurationItem GetConfigItem(OBIRConfigurationGroup group, string key)
		{
			if (group == null)
			{
				throw new Exception("null group");
			}
			if (group.Items == null)
			{
				return null;
			}
			foreach (OBIRConfigurationItem item in group.Items)
			{
				if (item.Key == key)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Always appends, even if the key exists.
		/// </summary>
		private OBIRConfigurationItem CreateConfigItem(OBIRConfigurationGroup group, string key, string value)
		{
			if (group == null)
			{
				throw new Exception("null group");
			}
			
			OBIRConfigurationItem item = new OBIRConfigurationItem();
			item.Key = key;
			item.Value = value;
			if (group.Items == null)
			{
				group.Items = new List<OBIRConfigurationItem>();
			}
			group.Items.Add(item);

			return item;
		}

		#endregion
	}
}
