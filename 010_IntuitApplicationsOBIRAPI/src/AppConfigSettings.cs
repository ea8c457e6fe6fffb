using System;

namespace Intuit.Applications.OBIR.API
{
	/// <summary>
    /// AppConfigSettingAttribute - provides a way to evaluate properties within AppConfigSettings to learn if the values are required.
	/// NOTE:  As an example, check out the properties Tokenizer and PaymentAuthService for usage of this class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AppConfigSettingAttribute: Attribute
	{
		/// <summary>
		/// Only the first AppConfigSettingAttribute on a property is read, and a property without
		/// one counts as optional; the flag is fixed when the attribute is constructed.
		/// </summary>
		private bool _Required;

		/// <summary>
        /// AppConfigSettingAttribute - constructor to setup instance of class.
		/// </summary>
        /// <param name="required">bool - indicates if a setting is required in the app.config file.</param>
		public AppConfigSettingAttribute(bool required)
		{
			_Required = required;
		}

		/// <summary>
        /// Required - property to read if a setting is required.
		/// </summary>
		/// <value>bool - indicates if a setting is required in the app.config file.</value>
		public bool Required
		{
			get
            {
                return _Required;
            }
		}
	}

    /// <summary>
    /// AppConfigSettings - class to provide access to the application configuration.
    /// </summary>
	public sealed class AppConfigSettings
	{
		#region consts/statics

		/// <summary>
        /// cGetSettingError - error message to use throughout this class when it is necessary to notify users to look at the config file.
		/// </summary>
		private const string cGetSettingError = "Error retrieving application configuration setting.";

		/// <summary>
		/// Every key read through the two-argument GetSetting must equal the name of a public
		/// property of this class, because the key is looked up as a property to read its
		/// AppConfigSetting flag. A key with no such property throws ArgumentException on every
		/// read. Only that attribute makes a key required, not the remarks beside the keys. Timeout
		/// defaults are in seconds and the getters return milliseconds, so 30 becomes 30000.
		/// </summary>
		private const int cConnectivityTimeoutDef = 30;											// default connectivity timeout value
		private const string cConnectivityTimeoutKey = "ConnectivityTimeout";					// app.config key for the connectivity timeout value (optional)

		public const int cUploadTimeoutDef = 30;												// default upload timeout value
		private const string cUploadTimeoutKey = "UploadTimeout";								// app.config key for the upload timeout value (optional)

		public const int cDownloadTimeoutDef = 30;												// default download timeout value
		private const string cDownloadTimeoutKey = "DownloadTimeout";							// app.config key for the download timeout value (optional)

		/// <summary>
		/// StreamBufferSize multiplies this by 1024, so the default gives 204800.
		/// </summary>
		public const int cStreamBufferSizeDef = 200;											// default buffer size for streams to 200('K' if its bytes)
		private const string cStreamBufferSizeKey = "StreamBufferSize";							// app.config key for the stream buffer size (optional)

        /// <summary>
        /// An empty value makes ExcludedProductYears return null, not an empty array.
        /// </summary>
        private const string cExcludedProductYearsDef = "";										// default excluded product years
        private const string cExcludedProductYearsKey = "ExcludedProductYears";					// app.config key for the excluded product years (optional)
        private const string cExcludedMessageDef = "";											// default excluded message
        /// <summary>
        /// This and cExcludedURLKey are suffixes: the key read is the year followed by them, e.g.
        /// 2007ExcludedMessage for the year 2007.
        /// </summary>
        private const string cExcludedMessageKey = "ExcludedMessage";							// app.config key for the excluded year message (required)
        private const string cExcludedURLDef = "";                                              // default Link for Owners
        private const string cExcludedURLKey = "ExcludedURL";                                   // app.config key for the Owners lookup

        private const string cTokenizerServiceDef = "";											// default url for the tokenizer service
		private const string cTokenizerServiceKey = "TokenizerService";							// app.config key for the tokenizer service uri (required)
        private const string cTokenizerServiceUserDef = "<tokenizer-service-user>";             // This is our Scope Helper user account DB ID.
        private const string cTokenizerServiceUserKey = "TokenizerServiceUser";                 // app.config key for the tokenizer service user (not required)
        private const string cTokenizerServicePassDef = "<tokenizer-service-password>";         // This is our Scope Helper user account DB Password.
        private const string cTokenizerServicePassKey = "TokenizerServicePass";                 // app.config key for the tokenizer service password (not required)

		private const string cPaymentAuthServiceDef = "";										// default url for the payment authorization service
		private const string cPaymentAuthServiceKey = "PaymentAuthService";						// app.config key for the payment authorization service uri (required)
        private const string cPaymentAuthAmountDef = "100";                                     // default payment authorization amount ($100 is the default amount for all of our submissions)
        private const string cPaymentAuthAmountKey = "PaymentAuthAmount";                       // app.config key for specifying the authorization amount (not required)

		/// <summary>
		/// Unlike the timeouts, StatusInterval is returned in seconds as configured, without the
		/// factor of 1000.
		/// </summary>
		private const int cStatusIntervalDef = 5;												// default check status interval (5 seconds)
		public const string cStatusIntervalKey = "StatusInterval";								// app.config key for the  (optional)

		private const bool cIgnoreUserIDDef = false;											// default always passing the user id to LOGGER2
		public const string cIgnoreUserIDKey = "IgnoreUserID";									// app.config key to ignore user id

        private const string cForceErrorDownloadDef = "";                                       // default from which to explicitly send return combinations.
        public const string cForceErrorDownloadKey = "ForceErrorDownload";                      // app.config key for the folder from which to explicitly send return combinations (optional)

        private const string cSWFLocationDef = "";												// default path to the swf location
		private const string cSWFLocationKey = "SWFLocation";									// app.config key for the swf app location (required)
        /// <summary>
        /// Compared with the extension after ToLower, so it must stay lower case with the dot
        /// included.
        /// </summary>
        private const string cSWFExtension = ".swf";                                             // default swf extension

        private const string cOBIRServiceDef = "";												// default path to the OBIR service
		private const string cOBIRServiceKey = "OBIRServiceUrl";								// app.config key for the OBIR services (required)

        private const string cTransferServiceDef = "";                                          // default path to the transfer service
        private const string cTransferServiceKey = "TransferServiceURL";                        // app.config key for the TRANSfER services (required)

        private const string cHelpBaseUrlDef = "";                                              // default path to the Help URL
        private const string cHelpBaseUrlKey = "HelpBaseUrl";                                   // app.config key for the Help URL (required)

        private const bool cMaintenanceModeDef = false;											// default behavior to indicate if Document eSort is online
        private const string cMaintenanceModeKey = "MaintenanceMode";							// app.config key to indicate Document eSort service availability (optional)
        /// <summary>
        /// No constant default exists for this key; the cMaintenanceMessageDef property supplies
        /// it.
        /// </summary>
        private const string cMaintenanceMessageKey = "MaintenanceMessage";						// app.config key for the maintenance message used within the template (optional)

		private const int cMaxFilesAllowedDef = 10;												// default number of maximum files which can be uploaded for one submission
        private const string cMaxFilesAllowedKey = "MaxFilesAllowed";							// app.config key for the maximum number of files which can be uploaded for one submission (required)

		private const int cMaxFileSizeAllowedDef = 30;											// default number of megabyte size for the maximum file uploaded
		private const string cMaxFileSizeAllowedKey = "MaxFileSizeAllowed";						// app.config key for the maximum number of megabytes uploaded for one submission (required)

		private const int cMaxJobSizeAllowedDef = 120;											// default number of megabytes for the maximum job uploaded for one submission
		private const string cMaxJobSizeAllowedKey = "MaxJobSizeAllowed";						// app.config key for the maximum number of megabytes uploaded for one submission (required)

		private const string cExceptionLogUserDef = "svcaccount";								// default user for exception logging (username in the exceptions database)
		private const string cExceptionLogUserKey = "ExceptionLogUser";							// app.config key for the exception log user (optional)

		private const string cExceptionLogDbIdDef = "<exception-log-db-id>";					// default user for exception logging (database id in the exceptions database)
		private const string cExceptionLogDbIdKey = "ExceptionLogDbId";							// app.config key for the exception log database id (required)

		private const bool cLogOBIRExceptionsDef = false;										// default logging of exceptions behavior (0 - off)
		private const string cLogOBIRExceptionsKey = "LogOBIRExceptions";						// app.config key to indicate logging of exceptions

		private const bool cUseFakeDataDef = false;												// default use real vs. fake data behavior
		private const string cUseFakeDataKey = "UseFakeData";									// app.config key to indicate use of fake vs. real data (required)

		private const string cEntitlementDbIdDef = "<entitlement-db-id>";						// entitlement database id
		private const string cEntitlementDbIdKey = "EntitlementDbId";							// app.config key to indicate entitlement database id (required)

		private const string cActivityDbIdDef = "<activity-db-id>";								// activity database id
		private const string cActivityDbIdKey = "ActivityDbId";									// app.config key to indicate activity database id (required)

		private const string cOrdersDbIdDef = "<orders-db-id>";									// orders database id
		private const string cOrdersDbIdKey = "OrdersDbId";										// app.config key to indicate orders database id (required)

		private const string cPurchaseDbUserDef = "svcaccount";									// default user for entitlement/activity/orders databases (username in the entitlement/activity/orders databases)
		private const string cPurchaseDbUserKey = "PurchaseDbUser";								// app.config key for the entitlement/activity/order databases user (optional)

		private const string cEntitlementSeasonDef = "2008";									// default season for entitlement (2008 ala the 2008-2009 season identifier)
		private const string cEntitlementSeasonKey = "EntitlementSeason";						// app.config key to indicate season to use when calling the entitlement web service (required)

		private const string cActivityFilterDateDef = "";										// default date to use as a filter when calling the activity web service.
		private const string cActivityFilterDateKey = "ActivityFilterDate";						// app.config key to indicate date to use as a filter (optional)

		#endregion

		#region variables

        /// <summary>
        /// Set once in the constructor; if loading fails the constructor throws and no instance is
        /// stored.
        /// </summary>
        private ApplicationConfigLoader _ConfigLoader;                  // application configuration file manager object
        private System.Configuration.Configuration _Config;             // configuration object to attach to the application configuration file
		private System.Configuration.KeyValueConfigurationCollection _Settings;  // pointer to settings within the app.config

		#endregion

		#region instance variables

        private static AppConfigSettings _Instance = null;				// one instance of this object in memory at all times - variable used for singleton management

		#endregion

		#region singleton access to object methods

		/// <summary>
        /// Instance - property to manage access to the one instance of this class.
		/// </summary>
        /// <value>AppConfigSettings - one instance of this class.</value>
		private static AppConfigSettings Instance 
		{ 
			get 
			{
				// The constructor may throw WebException or OBIRException; nothing is cached in
				// that case, so each later access to any setting retries the whole load.
				if (_Instance == null) 
                {
					_Instance = new AppConfigSettings();
                }	
				
				return _Instance; 
			}
		}

		#endregion

		#region constructors

		/// <summary>
		/// AppConfigSettings - empty constructor to setup instance of class.
		/// NOTE:  In order to allow the OBIR app to fail gracefully during 
		/// service initialization (i.e. to handle both HTTP or network failures 
		/// and recover from them) this method throws out any web exceptions 
		/// that result during the construction of the object.
		/// </summary>
		/// <exception cref="System.Net.WebException>Exception is the result of errors during access to or
		/// retrieval of the remote application configuration file.  This error is trapped during service 
		/// initialization in order to (1) provide the user with an error message and (2) re-try the service.</exception>
		/// <exception cref="Intuit.Applications.OBIR.Exceptions.OBIRException>Exception is the result of errors
		/// with application configuration - i.e. Document eSort should not proceed if the application configuration file cannot be downloaded
		/// or un-zipped.</exception>
		private AppConfigSettings()
		{
            // WebException is passed on unwrapped so callers can tell a network failure from a bad
            // configuration. Every other failure, including a null configuration from the loader
            // failing on AppSettings, becomes an OBIRException of type AppConfigError.
            try
            {
            _ConfigLoader = new ApplicationConfigLoader();
            _Config = _ConfigLoader.LoadConfiguration();

            _Settings = _Config.AppSettings.Settings;
            }
            catch (System.Net.WebException ex)
            {
                // throw these web exceptions up, so that callers can handle them gracefully.
                // this is most often the mechanism for telling the the user that they are not connected to the network.
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw new OBIRException(OBIRExceptionType.AppConfigError, "Error while initializing application configuration", ex);
            }
		}
		#endregion

		#region private methods

		/// <summary>
		/// CastSetting - method to perform a cast to an output type (string, int, bool) based on the type of the default value passed in
		/// </summary>
		/// <param name="value">string - value of the settting retrieved from the app.config file</param>
		/// <param name="defValue">object - default value as a fall back if an exception occurs when performing the cast</param>
		/// <returns>object - casted value if the cast was succressful (original value of exception occurs during the cast</returns>
		private object CastSetting(string value, object defValue)
		{
			// The runtime type of defValue picks the conversion, so the type of each default fixes
			// the type of its setting. Text that does not convert falls back to the default: 'abc'
			// or '99999999999' for an int key both give the int default. Convert.ToBoolean accepts
			// only 'true' or 'false' in any case. A default of any other type throws
			// ArgumentException, which is not caught here.
			try
			{
				if (defValue is bool)
					return Convert.ToBoolean(value);
				else if (defValue is int)
					return Convert.ToInt32(value);
				else if (defValue is Int64)
					return Convert.ToInt64(value);
				else if (defValue is string)
					return value;
				else
					throw new ArgumentException("Unsupported argument in AppConfigSettings.CastSetting.", "value");
			}
			catch(InvalidCastException ex)
			{
				return defValue;
			}
			catch(FormatException ex)
			{
				return defValue;
			}
			catch (OverflowException ex)
			{
				return defValue;
			}
		}

		/// <summary>
		/// GetSetting - method to retrieve a setting based from app.config
		/// </summary>
		/// <param name="key">string - key by which to access a particular setting from app.config</param>
		/// <param name="defValue">object - default value of a particular setting.  this is used for two reasons:
		/// 1) a default value for the setting if there is no value found (or an exception occurs) when reading the setting from the app.config file
		/// 2) to use as a basis for casting if the type of defaultValue is not a string</param>
		/// <returns>object - value of the setting from the app.config file if successful.  if not, the value of the default value param passed in</returns>
		private object GetSetting(string key, object defValue)
		{
			// The key doubles as a property name for the required lookup, so keys that match no
			// property must use the three-argument overload, as ExcludedMessage and ExcludedURL
			// do.
			return GetSetting(key, defValue, IsSettingRequired(key));
		}

		/// <summary>
		/// GetSetting - method to retrieve a setting based from app.config
		/// </summary>
		/// <param name="key">string - key by which to access a particular setting from app.config</param>
		/// <param name="defValue">object - default value of a particular setting.  this is used for two reasons:
		/// 1) a default value for the setting if there is no value found (or an exception occurs) when reading the setting from the app.config file
		/// 2) to use as a basis for casting if the type of defaultValue is not a string</param>
		/// <param name="required">bool - value to force the throwing of an exception in the case the setting cannot be found within the app.config file</param>
		/// <returns>object - value of the setting from the app.config file if successful.  if not, the value of the default value param passed in, or an exception if required is true</returns>
		private object GetSetting(string key, object defValue, bool required)
		{
			// The default may not be null because its type drives CastSetting; an empty key is
			// rejected with the same ArgumentNullException.
			if (string.IsNullOrEmpty(key))
				throw new ArgumentNullException("key", cGetSettingError);

			if (object.ReferenceEquals(defValue, null))
				throw new ArgumentNullException("defValue", cGetSettingError);

			// The collection's indexer yields null for an absent key rather than throwing.
			System.Configuration.KeyValueConfigurationElement kvcfg = _Settings[key];

			// A key that is present but empty still counts as present: the required check passes,
			// a string key returns the empty string, and a number or bool key falls back to its
			// default.
			if (kvcfg != null)		// setting exists in app.config
			{
				return CastSetting(kvcfg.Value, defValue);
			}
			else					// setting does not exist in app.config
			{
				// Only an absent key triggers this. The ArgumentException is not wrapped, so it
				// reaches the caller of the settings property directly.
				if (required)
					throw new ArgumentException(string.Format("Error loading required configuration setting for {0} key.  " +
						"The {1} key must be specified in the application configuration file.", key, key), key);
				else
					return defValue;
			}
		}

		/// <summary>
		/// IsSettingRequired - method to evaluate properties on this class to learn if a setting is required from the app.config file
		/// </summary>
		/// <param name="propertyName">string - name of the property to evaluate</param>
		/// <returns>bool - indicating if a setting is required in the app.config file</returns>
		private bool IsSettingRequired(string propertyName)
		{
			// Type.GetProperty with only a name searches public static and instance members, which
			// the static settings properties need.
			System.Type type = this.GetType();
			if (type == null)
					throw new ArgumentException(string.Format("Error getting AppConfigSettings type information " +
						"during access of required attribute for property {0}", propertyName));

			System.Reflection.PropertyInfo pi = type.GetProperty(propertyName);
			// A key with no property of the same name throws here on every read, so renaming a
			// property also breaks reads of its key.
			if (pi == null)
					throw new ArgumentException(string.Format("Error locating property information in AppConfigSettings " +
						"during access of required attribute for property {0}.", propertyName));

			// Attributes inherited from base members are ignored; no attribute means the setting
			// is optional.
			object[] attrs = pi.GetCustomAttributes(typeof(AppConfigSettingAttribute), false);
			if ((attrs == null) || (attrs.Length <= 0))
				return false;
			else
				return (attrs[0] as AppConfigSettingAttribute).Required;
		}

		#endregion

		#region properties

		/// <summary>
		/// Settings - property to access all of the settings within the application configuration file in an enumerable list.
		/// Useful for checking to see if environment specific settings exist in the application configuration file before instantiating
		/// a Document eSort application object instance.
		/// </summary>
		/// <value>KeyValueConfigurationCollection object list of all settings in the application configuration file.</value>
		public static System.Configuration.KeyValueConfigurationCollection Settings
		{
			// First access loads the configuration and may throw. The collection returned is the
			// same object every getter reads from, so changes made through it are seen by all of
			// them.
			get { return Instance._Settings; }
		}

		/// <summary>
		/// ResolveTimeoutValue - helper method to resolve the timeout value at any given moment based on whether or not
		/// an override has been set by a consuming application.
		/// </summary>
		/// <param name="configTimeout">int - value in seconds that the app.config provided as the default</param>
		/// <param name="overrideTimeout">int - override of the app.config provided value.</param>
		/// <returns>int - value of the timeout in seconds</returns>
		static private int ResolveTimeoutValue(int configTimeout, int overrideTimeout)
		{
			// Any override of zero or more wins over the configured value, so an override of 0
			// gives a zero timeout; setting -1 or lower restores the configured value. Both inputs
			// are in seconds and the result is in milliseconds: config 30 with no override gives
			// 30000, and an override of 5 gives 5000.
			if (overrideTimeout > cTimeoutOverrideOff)
			{
				return overrideTimeout * cTimeoutFactor;
			}

			return configTimeout * cTimeoutFactor;
		}
		/// <summary>
		/// These must stay declared above the override fields that copy cTimeoutOverrideOff,
		/// because static initializers run in textual order. Declared later, the overrides would
		/// start at 0 and force zero timeouts.
		/// </summary>
		static private int cTimeoutOverrideOff = -1;
		static private int cTimeoutFactor = 1000;

        /// <summary>
        /// StartUpConnectivityTimeout - property to access the timeout for socket connections.
        /// </summary>
        /// <value>int - number of seconds before a connection timeout should occur during start up.</value>
        static private int _StartUpConnectivityTimeoutOverride = cTimeoutOverrideOff;
        /// <summary>
        /// Fixed at 30 seconds and never read from the configuration, because the loader uses it
        /// while the singleton is still being built. Reading Instance here would start another
        /// construction and recurse without end.
        /// </summary>
        static public int StartUpConnectivityTimeout
        {
            get
            {
                return ResolveTimeoutValue(cConnectivityTimeoutDef, _StartUpConnectivityTimeoutOverride);
            }
            set
            {
                _StartUpConnectivityTimeoutOverride = value;
            }
        }

        /// <summary>
        /// ConnectivityTimeout - property to access the timeout for socket connections.
        /// </summary>
        /// <value>int - number of seconds before a connection timeout should occur.</value>
        static private int _ConnectivityTimeoutOverride = cTimeoutOverrideOff;
		static public int ConnectivityTimeout
		{
			get 
            {
                // The cast cannot fail: CastSetting returns either a converted int or the int
                // default.
                return ResolveTimeoutValue((int)Instance.GetSetting(cConnectivityTimeoutKey, cConnectivityTimeoutDef), _ConnectivityTimeoutOverride);
            }
            set
            {
                _ConnectivityTimeoutOverride = value;
            }
		}

        /// <summary>
        /// UploadTimeout - property to access the upload timeout for socket connections.
        /// </summary>
        /// <value>int - number of seconds before a connection timeout should occur during upload.</value>
        static private int _UploadTimeoutOverride = cTimeoutOverrideOff;
        static public int UploadTimeout
        {
            get
            {
                return ResolveTimeoutValue((int)Instance.GetSetting(cUploadTimeoutKey, cUploadTimeoutDef), _UploadTimeoutOverride);
            }
            set
            {
                _UploadTimeoutOverride = value;
            }
        }

        /// <summary>
        /// DownloadTimeout - property to access the download timeout for socket connections.
        /// </summary>
        /// <value>int - number of seconds before a connection timeout should occur during download.</value>
        static private int _DownloadTimeoutOverride = cTimeoutOverrideOff;
        static public int DownloadTimeout
        {
            get
            {
                return ResolveTimeoutValue((int)Instance.GetSetting(cDownloadTimeoutKey, cDownloadTimeoutDef), _DownloadTimeoutOverride);
            }
            set
            {
                _DownloadTimeoutOverride = value;
            }
        }

        /// <summary>
        /// StreamBufferSize - property to access the buffer size (in bytes) if the app.config setting with the key 'StreamBufferSize' exists.  Otherwise, it uses the cStreamBufferSizeDef.
        /// </summary>
        /// <value>int - number of 'k' or kilobytes to use for scratch pad buffer sizes.</value>
        static public int StreamBufferSize
		{
            get
            {
                // Configured in kilobytes and returned in bytes: 200 gives 204800.
                return (int)Instance.GetSetting(cStreamBufferSizeKey, cStreamBufferSizeDef) * 1024;
            }
		}

		/// <summary>
        /// ExcludedProductYears - property to access an array of string values which represent the product years to exclude (i.e. 2007, 2008).  This comes from the 'ExcludedProductYears' key
        /// in the app.config file (i.e. 2004, 2005).  If this is not set in the application configuration, nothing is excluded.
		/// </summary>
		/// <value>array of string</value>
        static public string[] ExcludedProductYears
        {
            get
            {
                string csvYears = Instance.GetSetting(cExcludedProductYearsKey, cExcludedProductYearsDef) as string;

                // Callers must handle null, which stands for nothing excluded.
                if (csvYears == string.Empty)
                    return null;

                // '2004, 2005' becomes '2004' and '2005' after trimming; empty entries, as in
                // '2004,,2005', are kept as empty strings.
                string[] years = csvYears.Split(',');

                // Remove unneeded whitespace from product years
                for (int i = 0; i < years.Length; i++)
                {
                    years[i] = years[i].Trim();    
                }
                
                return years;
            }
		}

		/// <summary>
        /// ExcludedMessage - property to access the message that is used when the return product year for this submission is excluded.  This value
		/// comes from the 'ExcludedMessage' key in the application configuration file.
		/// </summary>
		/// <value>string - message to display to the user when Document eSort detects that the return product year is excluded</value>
        static public string ExcludedMessage(string year)
        {
            // Required is passed explicitly because the year-prefixed key matches no property; a
            // missing message for a year throws ArgumentException.
            return Instance.GetSetting(year + cExcludedMessageKey, cExcludedMessageDef, true) as string;
        }

        /// <summary>
        /// ExcludedURL - property to access the link that is used when the return product year for this submission is excluded.  This value
        /// comes from the 'ExcludedURL' key in the application configuration file.
        /// </summary>
        /// <value>string - message to display to the user when Document eSort detects that the return product year is excluded</value>
        static public string ExcludedURL(string year)
        {
            // Optional: an absent year-prefixed key returns the empty string.
            return Instance.GetSetting(year + cExcludedURLKey, cExcludedURLDef, false) as string;
        }

        /// <summary>
        /// TokenizerService - property to access the service url for the Scope Helper service.  This is crucial for opening files as they are tokenized.
		/// </summary>
		/// <value>string - url to the service.</value>
		[AppConfigSetting(true)]
		static public string TokenizerService
		{
			// Marked required, so an absent key throws. Because a present key is returned as is,
			// the default constant is never returned.
			get { return Instance.GetSetting(cTokenizerServiceKey, cTokenizerServiceDef) as string; }
		}

        /// <summary>
        /// TokenizerServiceUser - property to access the service user required for tokenizing (zapping) PDFs.  This comes from the special Document eSort user account with access to Scope Helper.
        /// </summary>
        /// <value>string - username of service user.</value>
        static public string TokenizerServiceUser
        {
            get { return Instance.GetSetting(cTokenizerServiceUserKey, cTokenizerServiceUserDef) as string; }
        }

        /// <summary>
        /// TokenizerServicePass - property to access the service password required for tokenizing (zapping) PDFs.  This comes from the special Document eSort user account with access to Scope Helper.
        /// </summary>
        /// <value>string - password of service user.</value>
        static public string TokenizerServicePass
        {
            get { return Instance.GetSetting(cTokenizerServicePassKey, cTokenizerServicePassDef) as string; }
        }

        /// <summary>
        /// PaymentAuthService - property to access the service url for the payment authorization service (used for user authentication too).
		/// </summary>
		/// <value>string - url to the service.</value>
		[AppConfigSetting(true)]
		static public string PaymentAuthService
		{
			get { return Instance.GetSetting(cPaymentAuthServiceKey, cPaymentAuthServiceDef) as string; }
		}

        /// <summary>
        /// PaymentAuthAmount - property to specify the amount of the authorization required in order to use the payment authorization service to authenticate a user.
        /// </summary>
        /// <value>string - dollar amount to use for authorization.</value>
        static public string PaymentAuthAmount
        {
            // Returned as text; nothing here checks that it is a number.
            get { return Instance.GetSetting(cPaymentAuthAmountKey, cPaymentAuthAmountDef) as string; }
        }

        /// <summary>
        /// StatusInterval - property to access the time in seconds between calls to the remote web service to get a submission's status.
        /// </summary>
        /// <value>int - number, in seconds for the time interval.  app.config setting key "StatusInterval" or default is 5 seconds.</value>
        static public int StatusInterval
		{
            get { return (int)Instance.GetSetting(cStatusIntervalKey, cStatusIntervalDef); }
		}

        /// <summary>
        /// IgnoreUserID - property to access the value for ignoring the user ID.
        /// </summary>
        /// <value>bool - 'true' - do not send the user id; 'false' - do send the user id; default - false.</value>
        static public bool IgnoreUserID
        {
            // Only 'true' or 'false' in any case are accepted; '1' or 'yes' reads as the default
            // false.
            get { return (bool)Instance.GetSetting(cIgnoreUserIDKey, cIgnoreUserIDDef); }
        }

        /// <summary>
        /// ForceErrorDownload - property to access the folder from which some number of return combinations should be sent.  The result is
        /// that Document eSort will see those files in OCR and send to the service with error deltas.
        /// </summary>
        /// <value>string - path to the folder.  app.config setting key "ForceErrorDownload" or default is string.Empty.</value>
        static public string ForceErrorDownload
        {
            get
            {
                // Every read with a non-empty path creates the folder if it is missing. Failures
                // from CreateDirectory are not caught and reach the caller.
                string path = Instance.GetSetting(cForceErrorDownloadKey, cForceErrorDownloadDef) as string;

                if (path != string.Empty)
                {
                    if (!System.IO.Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// SWFLocation - property to access the application's location (SWF name).
        /// </summary>
        /// <value>string - path to the swf file.  app.config setting key "SWFLocation".</value>
        [AppConfigSetting(true)]
        static public string SWFLocation
		{
            get
            {
                // Required, so an absent key throws before any path handling.
                string swfFilePath = Instance.GetSetting(cSWFLocationKey, cSWFLocationDef) as string;  // URI Base (e.g. http://builds.example/OBIR_Beta/OSG_UI_1085) read from config

                // A path ending in .swf, in any case, is used as configured. Otherwise it is
                // treated as a base and a file name is appended.
                string swfFileExt = System.IO.Path.GetExtension(swfFilePath).ToLower().Trim();  // Check to make sure there isn't an extension present
                if (swfFileExt == cSWFExtension)
                    return swfFilePath;

                // if there is no extension at the end of the path, this is the older build agent style.
                // and we don't get the file name of the swf from Test Long anymore.
                // create the swf name of OBIRApp_ plus the version plus an extension
                string swfFile = string.Format("OBIRApp_{0}{1}", ApplicationConfigLoader.Version, cSWFExtension);

                // Now we are going to put this together into one URI (OBIR_Beta/OSG_UI_1085/Release/OBIRApp_OSG_UI_1085.swf)
                swfFilePath = swfFilePath.TrimEnd('/');
                swfFilePath = string.Format("{0}/{1}", swfFilePath, swfFile);

                return swfFilePath;
            }
		}

        /// <summary>
        /// OBIRServiceUrl - property to access the obir service location.
        /// </summary>
        /// <value>string - base path to the OBIR services (https://webservices.example/WebProxy/BetaServicesCore.asmx).</value>
        [AppConfigSetting(true)]
        static public string OBIRServiceUrl
        {
            get { return Instance.GetSetting(cOBIRServiceKey, cOBIRServiceDef) as string; }
        }


        /// <summary>
        /// TransferServiceURL - property to access the transfer service location.
        /// </summary>
        /// <value>string - base path to the OBIR services (https://webservices.example/WebProxy/BetaServicesCore.asmx).</value>
        [AppConfigSetting(true)]
        static public string TransferServiceURL
        {
            get { return Instance.GetSetting(cTransferServiceKey, cTransferServiceDef) as string; }
        }

        /// <summary>
        /// HelpBaseUrl - property to access the Help URL.
        /// </summary>
        /// <value>string - base path to the Help area in the OBIR web application (https://webservices.example/obir).</value>
        [AppConfigSetting(true)]
        static public string HelpBaseUrl
        {
            get { return Instance.GetSetting(cHelpBaseUrlKey, cHelpBaseUrlDef) as string; }
        }

        /// <summary>
        /// MaintenanceMode - property to access the setting for maintenance mode.  This allows us to bring down the client
        /// during scheduled maintenance.
        /// </summary>
        /// <value>bool - indicating if OBIR is online or down for maintenance.</value>
        static public bool MaintenanceMode
        {
            // Parsed like the other bool settings; only 'true' in any case turns maintenance mode
            // on.
            get { return (bool)Instance.GetSetting(cMaintenanceModeKey, cMaintenanceModeDef); }
        }

        /// <summary>
        /// A property rather than a constant because it is built with string.Format. It serves both
        /// as the default for an absent key and as the replacement for an empty one.
        /// </summary>
        static private string cMaintenanceMessageDef
		{
			get { return string.Format("Due to maintenance, {0} is currently unavailable. Please try again later. We apologize for any inconvenience.",
                            "Document eSort"); }
		}
		/// <summary>
        /// MaintenanceMessage - property to access the maintenance message that sits within the app.config file.  This message is displayed
        /// when OBIR is down for maintenance.
		/// </summary>
        /// <value>string - message to display when OBIR is down for maintenance.  The default value is cMaintenanceMessageDef.</value>
		static public string MaintenanceMessage
		{
            get
            {
                string message = Instance.GetSetting(cMaintenanceMessageKey, cMaintenanceMessageDef) as string;

                // An empty configured message is replaced as well, so a key left blank still shows
                // text.
                if (message == string.Empty)
                    message = cMaintenanceMessageDef;

                return message;
            }
		}

		/// <summary>
        /// MaxFilesAllowed - property to access the maximum number of files which can be uploaded for one submission.
		/// </summary>
		/// <value>int - number of files which can be uploaded for one submission.</value>
		static public int MaxFilesAllowed
		{
            // Not marked required, so an absent or unparseable value falls back to 10.
            get { return (int)Instance.GetSetting(cMaxFilesAllowedKey, cMaxFilesAllowedDef); }
		}

		/// <summary>
        /// MaxFileSizeAllowed - property to access the maximum number of megabytes allowed for each file which can be uploaded for one submission.
		/// </summary>
		/// <value>int - number of megabytes allowed for each file which can be uploaded for one submission.</value>
		static public int MaxFileSizeAllowed
		{
            // In megabytes per file; an absent or unparseable value falls back to 30.
            get { return (int)Instance.GetSetting(cMaxFileSizeAllowedKey, cMaxFileSizeAllowedDef); }
		}

		/// <summary>
        /// MaxJobSizeAllowed - property to access the maximum number of megabytes allowed for the sum total of the files in the whole job which are uploaded for one submission.
		/// </summary>
		/// <value>int - number of megabytes allowed for each file which can be uploaded for one submission.</value>
		static public int MaxJobSizeAllowed
		{
            // In megabytes for the sum of all files; an absent or unparseable value falls back to
            // 120.
            get { return (int)Instance.GetSetting(cMaxJobSizeAllowedKey, cMaxJobSizeAllowedDef); }
		}

		/// <summary>
        /// ExceptionLogUser - property to access the username to use in the exception database.
		/// </summary>
		/// <value>string - username to use in the exception database.</value>
		static public string ExceptionLogUser
		{
			get { return Instance.GetSetting(cExceptionLogUserKey, cExceptionLogUserDef) as string; }
		}

		/// <summary>
        /// ExceptionLogDbId - property to access the database id to use in the exception database.
		/// </summary>
		/// <value>string - database id to use in the exception database.</value>
		[AppConfigSetting(true)]
		static public string ExceptionLogDbId
		{
			// Required: an absent key throws rather than returning the default.
			get { return Instance.GetSetting(cExceptionLogDbIdKey, cExceptionLogDbIdDef) as string; }
		}

        /// <summary>
        /// LogOBIRExceptions - property to check to learn if we want to log exceptions to the exceptions database.
        /// </summary>
        /// <value>true or false indicating if exceptions should be logged to the exceptions database.</value>
        static public bool LogOBIRExceptions
        {
            get { return (bool)Instance.GetSetting(cLogOBIRExceptionsKey, cLogOBIRExceptionsDef); }
        }

        /// <summary>
        /// UseFakeData - property to check to learn if we should pass the user's real user id or a fake one for testing access.
        /// </summary>
        /// <value>true or false indicating if the user ID should be generic to test access.</value>
        static public bool UseFakeData
        {
            get { return (bool)Instance.GetSetting(cUseFakeDataKey, cUseFakeDataDef); }
        }

		/// <summary>
        /// EntitlementDbId - property to access the database id to use in the purchases database for purchases.
		/// </summary>
		/// <value>string - database id to use in the purchases database for entitlements.</value>
		[AppConfigSetting(true)]
		static public string EntitlementDbId
		{
			// Required: an absent key throws rather than returning the default.
			get { return Instance.GetSetting(cEntitlementDbIdKey, cEntitlementDbIdDef) as string; }
		}

		/// <summary>
		/// ActivityDbId - property to access the database id to use in the purchases database for activities or downloads.
		/// </summary>
		/// <value>string - database id to use in the purchases database for activities or downloads.</value>
		[AppConfigSetting(true)]
		static public string ActivityDbId
		{
			// Required: an absent key throws rather than returning the default.
			get { return Instance.GetSetting(cActivityDbIdKey, cActivityDbIdDef) as string; }
		}
		
		/// <summary>
        /// OrdersDbId - property to access the database id to use in the purchases database for orders
		/// </summary>
        /// <value>string - database id to use in the purchases database for orders</value>
		[AppConfigSetting(true)]
		static public string OrdersDbId
		{
            // Required: an absent key throws rather than returning the default.
            get { return Instance.GetSetting(cOrdersDbIdKey, cOrdersDbIdDef) as string; }
		}

		/// <summary>
		/// PurchaseDbUser - property to access the username to use in the purchase databases.
		/// </summary>
		/// <value>string - username to use in the purchase databases.</value>
		static public string PurchaseDbUser
		{
            get { return Instance.GetSetting(cPurchaseDbUserKey, cPurchaseDbUserDef) as string; }
		}

		/// <summary>
        /// EntitlementSeason - property to access the season to use when checking entitlements.  This value is required and originates in the app.config file.  In it's
        /// current form, the format is similar to 2008 for the 2008-2009 season.
		/// </summary>
        /// <value>string - season to use when checking entitlements in the database.</value>
		[AppConfigSetting(true)]
		static public string EntitlementSeason
		{
            // Required: an absent key throws, so the default season is never used as a fallback.
            get { return Instance.GetSetting(cEntitlementSeasonKey, cEntitlementSeasonDef) as string; }
		}

		/// <summary>
        /// ActivityFilterDate - property to access the date to use as a filter when polling the activity web service.  This value is optional.
		/// </summary>
		/// <value>string - date to use as a filter.</value>
		static public string ActivityFilterDate
		{
            // Returned as text; no date parsing happens here.
            get { return Instance.GetSetting(cActivityFilterDateKey, cActivityFilterDateDef) as string; }
		}

        #endregion        
    }
}
