using System;
using System.Configuration;
using System.IO;
using System.Net;

using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip; 


namespace Intuit.Applications.OBIR.API
{

    // ApplicationConfigLoader is used to download and provide in-memory access to the configuration
    // file for the application.  It is intended to make these two activities seamless to the end
    // user.  In order to facilitate environment specific behaviors, like finding services, OBIR
    // must sniff/detect which environment it is running in.  This information is stored in a remotely
    // hosted App Config file, which is deisigned to contain completely environment specific behaviors.

    public class ApplicationConfigLoader
    {
        #region consts/statics

        // Production location of application configuration files
        private const string cAppConfigFilePrefix = "https://webservices.example/obir/";
        /// <summary>
        /// Replaces the production prefix, for both the versioned and the default file, only when
        /// the drop file exists beside the executable.
        /// </summary>
        private const string cDebugAppConfigFilePrefix = "http://debugconfig.example/~OBIR/DebugConfig/";
        private const string cAppConfigFileSuffix = ".exe.config";
        private const string cDefaultAppConfigUrl = cAppConfigFilePrefix + @"OBIR.exe.config";
        private const string cDebugDefaultAppConfigUrl = cDebugAppConfigFilePrefix + @"OBIR.exe.config";

        /// <summary>
        /// Defaults to the running product version. Set it before the first settings access to
        /// change which configuration file is fetched. It must have at least three dot-separated
        /// parts or building the URL fails.
        /// </summary>
        private static string _Version = Application.ProductVersion;

        /// <summary>
        /// Version - static/global property that is accessible to all objects to get the OBIR version 
        /// from anywhere (so long as the ApplicatonConfigLoader assembly is referenced).
        /// </summary>
        /// <value>string - OBIR version.</value>
        public static string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Only the existence of this file matters; its content is never read.
        /// </summary>
        private const string cDebugConfigDropFile = "debugconfig.txt";
        private bool _UseDebugConfigLocation;

        #endregion

        #region constructors
        /// <summary>
        /// ApplicationConfigLoader - constructor for the class that provides all of the method 
        /// and functionality for managing and accessing the remotely hosted app config file.  This
        /// constructor calls ExecuteSetDebugConfig() to get the correct app.config file for the end user.
        /// </summary>
        public ApplicationConfigLoader()
        {
            // Decided once per loader, so a drop file added later is not noticed by this instance.
            ExecuteSetDebugConfig();
        }

        #endregion

        #region interface methods

        /// <summary>
        /// LoadConfiguration - method to retrieve the currently active application configuration.  This is either locally
        /// found or remotely downloaded with a uri built from version, build and base directory.  If has a length of zero,
        /// the code will not attempt to obtain a file.
        /// </summary>
        /// <returns>(0) string - path to an existing/available configuration file.</returns>
        /// <exception cref="System.Net.WebException>exception is the result of errors during access to or
        /// retrieval of the remote application configuration file.  This error is trapped during service 
        /// initialization in order to (1) provide the user with an error message and (2) re-try the service.</exception>
        /// <exception cref="Intuit.Applications.OBIR.Exceptions.OBIRException>exception is the result of errors
        /// with application configuration - i.e. Document eSort should not proceed if the application configuration file cannot be downloaded
        /// or un-zipped.</exception>
        public Configuration LoadConfiguration()
        {
            Configuration ret = null;

            // A configuration file beside the executable always wins; the hosted file is fetched
            // only when that file is absent.
            if (ExecuteDoesLocalAppConfigExist())
            {
                // Just access local file

                try
                {
                    ret = ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
                }
                catch (Exception ex)
                {
                    // Any other exceptions we should fail spectacularly in order to avoid strange behaviors during
                    // the calling code since the application configuration should be setup all of the time.
                    throw new OBIRException(OBIRExceptionType.AppConfigError, "Error while parsing application config", ex);
                }
            }
            else
            {
                // Pull down remote configuration file

                // Since the local file overload wasn't used and a file is necessary to get 
                // completely environment specific settings, download the remote environment configuration file
                string hostedConfig = ExecuteDownloadHostedConfig();
                // A null result reaches the AppConfigSettings constructor, which turns it into an
                // OBIRException.
                if (string.IsNullOrEmpty(hostedConfig))
                    return null;

                // Use the file to override the local config and pull need variable into page loader
                // however this call still throws included exceptions so we catch and report strangely
                try
                {
                    ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                    map.ExeConfigFilename = hostedConfig;
                    ret = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                    // The settings are read during OpenMappedExeConfiguration, so the temporary
                    // copy is removed right after it.
                    File.Delete(hostedConfig);  // reap our temp file, we are done with it after OpenMappedExeConfiguration
                }
                catch (System.Net.WebException ex)
                {
                    // throw these web exceptions up, so that callers can handle them gracefully.
                    // this is most often the mechanism for telling the the user that they are not connected to the network.
                    throw ex;
                }
                catch (Exception ex)
                {
                    // Any other exceptions we should fail spectacularly in order to avoid strange behaviors during
                    // the calling code since the application configuration should be setup all of the time.
                    throw new OBIRException(OBIRExceptionType.AppConfigError, "Error while parsing application config", ex);
                }
            }

            return ret;
        }
        #endregion

        #region execute methods

        /// <summary>
        /// ExecuteSetDebugConfig - method to obtain the correct app.config file for the end user.
        /// </summary>
        private void ExecuteSetDebugConfig()
        {
            // find out if they should be getting a debug config - if a drop file exists
            string debugCongfigDropFile = String.Format("{0}\\{1}",
                Path.GetDirectoryName(Application.ExecutablePath), cDebugConfigDropFile);

            if (File.Exists(debugCongfigDropFile))
            {
                _UseDebugConfigLocation = true;
            }
        }

        /// <summary>
        /// ExecuteGenerateConfigURL - method to generate a configuration file name based on the current environment
        /// in which the application is running.  Even if hosted config URIs overlap, it is best to stay
        /// consistent with the rest of the environment and compose a more descriptive name including version,
        /// build and branch information.
        /// </summary>
        /// <returns>string - remote configuration locator/URI.</returns>
        private string ExecuteGenerateConfigURL()
        {
            string version = ApplicationConfigLoader.Version;

            // the standardized configuration file naming convention uses only MAJOR.MINOR.BUILD
            // so we set string to this from string having MAJOR.MINOR.BUILD.RELEASE.INTERNAL
            string[] pieces = version.Split('.');
            version = string.Format("{0}.{1}.{2}", pieces[0], pieces[1], pieces[2]);

            // Now we are going to put this together into one URI (TestLong_2_3_200.exe.config)
            string URI = string.Empty;

            // Determine whether to use debug config or normal config depending on the '_UseDebugConfigLocation' flag
            if (_UseDebugConfigLocation)
            {
                URI = string.Format("{0}OBIR_{1}{2}",
                cDebugAppConfigFilePrefix, version, cAppConfigFileSuffix);
            }
            else
            {
                URI = string.Format("{0}OBIR_{1}{2}",
                cAppConfigFilePrefix, version, cAppConfigFileSuffix);
            }

            return URI;
        }

        /// <summary>
        /// ExecuteCheckHostedConfigFile - method to download the hosted configuration file and save it for immediate consumption.
        /// </summary>
        /// <param name="URI">string - uri to download the appconfig file</param>
        /// <returns>string - path to the downloaded appconfig file</returns>
        private string ExecuteCheckHostedConfigFile(string URI)
        {
            string savePath = string.Empty;

            // Every failure, network errors included, leaves this method as an OBIRException of
            // type AppConfigError with the original as the inner exception.
            try
            {
                WebRequest webRequest = WebRequest.Create(URI); // check to see if config file exists
                // Milliseconds from StartUpConnectivityTimeout, 30000 unless overridden; that
                // property does not read the settings that are being loaded here.
                webRequest.Timeout = AppConfigSettings.StartUpConnectivityTimeout;

                byte[] buffer;
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    // The buffer is sized from the Content-Length header. Without one,
                    // ContentLength is -1, the allocation throws, and the general catch below
                    // reports it.
                    buffer = new byte[webResponse.ContentLength];

                    Stream stream = webResponse.GetResponseStream();

                    // We are now pulling the file down into a single read as portions of the
                    // file were randomly being corruptted leaving us with unzippable configurations.
                    int buffread = 0;
                    int size = 0;
                    int offset = 0;
                    int remaining = (int)webResponse.ContentLength;

                    // Read may return fewer bytes than asked for, so offset and remaining advance
                    // until ContentLength bytes are in the buffer.
                    while (size < webResponse.ContentLength)
                    {
                        buffread = stream.Read(buffer, offset, remaining);
                        if (buffread == 0)
                            throw new WebException("Connection closed before the whole config file was received.");
                        offset += buffread;
                        size += buffread;
                        remaining -= buffread;
                    }

                    stream.Close();
                }

                // Temp file name
                savePath = System.IO.Path.GetTempFileName();

                using (FileStream fileStream = new FileStream(savePath, FileMode.Create))
                {
                    fileStream.Write(buffer, 0, buffer.Length);
                }

                return savePath;
            }
            catch (WebException ex)
            {
                throw new OBIRException(OBIRExceptionType.AppConfigError,
                    "Error while reading application config file at URI:" + URI, ex);
            }
            catch (System.IO.IOException ex)
            {
                // savePath is still empty here if the failure came before the temporary file was
                // created.
                throw new OBIRException(OBIRExceptionType.AppConfigError,
                    "Error while writing temporary config file to:" + savePath, ex);   
            }
            catch (Exception ex)
            {
                throw new OBIRException(OBIRExceptionType.AppConfigError,
                    "Unexpected exception while either reading (" + URI + ") or writing (" + savePath + ") application config", ex);
            }
        }

        /// <summary>
        /// ExecuteDownloadHostedConfig - method to attempt download of a remotely hosted app config file.  NOTE: it is possible for this method to
        /// return string.Empty.  This handles the case where the end-user is running in a release/build configured environment.  In the event 
        /// that string.Empty is returned, the local app config should be used instead.
        /// </summary>
        /// <returns>string - string.Empty or the path to the file to be used.</returns>
        private string ExecuteDownloadHostedConfig()
        {
            string savePath = string.Empty;

                // first try to get the version specific one - build it from version, build and branch
                string uri = ExecuteGenerateConfigURL();
                // A returned path is a temporary file that LoadConfiguration deletes once it is
                // parsed.
                try
                {
                    savePath = ExecuteCheckHostedConfigFile(uri);
                }
                catch (OBIRException ex)
                {
                    WebException webEx = ex.InnerException as WebException;
                    HttpWebResponse response = webEx == null ? null : webEx.Response as HttpWebResponse;
                    if (response == null || response.StatusCode != HttpStatusCode.NotFound)
                        throw;
                    savePath = string.Empty;
                }

                // attach..
                if (!string.IsNullOrEmpty(savePath))
                {
                    return savePath;
                }
                else
                {
                    // The default file without a version is tried only when the versioned lookup
                    // gives no path; debug and production each have their own.
                    if (_UseDebugConfigLocation)
                    {
                        // fall back to the default one for debug
                        savePath = ExecuteCheckHostedConfigFile(cDebugDefaultAppConfigUrl);
                    } 
                    else
                    {
                        // fall back to the default one for prod
                        savePath = ExecuteCheckHostedConfigFile(cDefaultAppConfigUrl);
                    }
                }
            
            return savePath;
        }

        /// <summary>
        /// ExecuteDoesLocalAppConfigExist - method to check if a local application config file exists.
        /// </summary>
        /// <returns>bool - true : The application config exists locally.<br/>false : The application config doesn't exist locally.</returns>
        private bool ExecuteDoesLocalAppConfigExist()
        {
            string appStartupPath = Path.GetDirectoryName(Application.ExecutablePath);
            string appName = Path.GetFileName(Application.ExecutablePath);    
            // For 'C:\App\Tool.exe' this checks 'C:\App\Tool.exe.config'.
            String appConfigFilePath = String.Format("{0}\\{1}.config", appStartupPath, appName);    
            
            return File.Exists(appConfigFilePath);
        }

        #endregion
    }
}
