using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.Commands;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// Event arguments for the AuthenticationFailed event.
    /// </summary>
    public class AuthenticationFailedEventArgs : EventArgs
    {
        OBIRException _Exception;
        string _Message = String.Empty;

        /// <summary>
        /// Initialize a new instance of the AuthenticationFailedEventArgs class.
        /// </summary>
        /// <param name="e">The OBIRException that caused the failure.</param>
        /// <param name="msg">The message that is bound with the failure.</param>
        public AuthenticationFailedEventArgs(OBIRException e, string msg)
        {
            _Message = msg;
            _Exception = e;
        }

        /// <summary>
        /// Gets or sets an error message.  If set to empty String (String.Empty) the contents are explained
        /// in the Exception property.
        /// </summary>
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        /// <summary>
        /// Gets or sets the exception that caused the failure.
        /// </summary>
        public OBIRException Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }
    }

    /// <summary>
    /// This class is responsible for the OBIR authentication process.  Authentication is 
    /// composed of user identification and verification (the Signup), and a secondary step 
    /// for ensuring that the user is authorized to use the OBIR services.
    /// 
    /// The user identification is based on the name, address, machine identifier, and a
    /// password that should be all cases uniquely identify a user.   An initial signup
    /// is required for users with active product year tax data, including all future 
    /// year data as well.
    /// 
    /// OBIR will maintain encrypted credentials on the system for each of the products,
    /// that have been signed up.
    /// </summary>
    sealed class AuthenticationFactory
    {
        #region Members
        private static AuthenticationFactory _instance;
        private firmCredentials _FirmCredentials;
        string _FirmID = String.Empty;
        string _FirmName = String.Empty;
        string _MachineID = String.Empty;
        string _Zip = String.Empty;
        sessionContext _SessionContext = new sessionContext();
        string _SourceAppName = String.Empty;
        byte[] passBytes = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
        string someString = "";
        private static bool _initialized = false;
        private static readonly string mc_credentialsFilename = "obir.credentials";
        #endregion

        #region Support Methods
        /// <summary>
        /// Gets the credentials file path.
        /// </summary>
        /// <returns>The full path to the obir.credentials file.</returns>
        private static string GetCredentialsFilePath()
        {
            return Path.Combine(FileUtility.GetUserPath(), mc_credentialsFilename);
        }
        #endregion


        #region singleton implementation
        /// <summary>
        /// Gets a reference to the AuthenticationFactory singleton instance. 
        /// </summary>
        private static AuthenticationFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AuthenticationFactory();
                }
                return _instance;
            }
        }
        #endregion

        #region Events and Event Members
        private event System.EventHandler _AuthenticationSuccess;

        /// <summary>
        /// Raised when the authentication process completes with a positive result.
        /// </summary>
        public static event System.EventHandler AuthenticationSuccess
        {            
            add 
            {
                Instance._AuthenticationSuccess += value;
            }
            remove 
            {
                Instance._AuthenticationSuccess -= value;
            }
        }

        private event System.EventHandler<AuthenticationFailedEventArgs> _AuthenticationFailed;

        /// <summary>
        /// Raised when the authentication process fails.
        /// </summary>
        public static event System.EventHandler<AuthenticationFailedEventArgs> AuthenticationFailed
        {
            add 
            { 
                Instance._AuthenticationFailed += value;
            }
            remove 
            { 
                Instance._AuthenticationFailed -= value; 
            }
        }

        /// <summary>
        /// Executes the AuthenticationSuccess event handler.
        /// </summary>
        private void ExecuteAuthenticationSuccess()
        {
            if (_AuthenticationSuccess != null)
            {
                _AuthenticationSuccess(this, new EventArgs());
            }
        }

        /// <summary>
        /// Executes the AuthenticationFailed event handler.
        /// </summary>
        /// <param name="exception">The exception that caused the failure.</param>
        private void ExecuteAuthenticationFailed(OBIRException exception)
        {
            if (_AuthenticationFailed != null)
            {
                _AuthenticationFailed(this, new AuthenticationFailedEventArgs(exception, String.Empty));
            }
        }

        /// <summary>
        /// Execute the AuthenticationFailed event handler.
        /// </summary>
        private void ExecuteAuthenticationFailed()
        {
            if (_AuthenticationFailed != null)
            {
                _AuthenticationFailed(this, new AuthenticationFailedEventArgs(null, "Unknown"));
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Computes the hash of some text using SHA1.  The original text is 
        /// UTF8 encoded then transformed by SH1.  The hashed value is converted to
        /// a Base64 string.
        /// </summary>
        /// <param name="plainText">The plain text to hash.</param>
        /// <returns>The Base64 encoded hash value.</returns>
        /// <exception cref="System.ArgumentNullException">If message is null.</exception>
        public static string ComputeHash(string plainText)
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            SHA1Managed sha1 = new SHA1Managed();
            byte[] hashedBytes = sha1.ComputeHash(plainTextBytes);
            string result = System.Convert.ToBase64String(hashedBytes);
            return result;
        }

        #endregion

        #region Firm Credentials
        /// <summary>
        /// Sets the firmCredentials object.
        /// </summary>
        public static firmCredentials FirmCredentials
        {
            get
            {
                // not initialized or we don't have firmcredentials yet
                if (Instance._FirmCredentials == null)
                {
                    throw new OBIRException(OBIRExceptionType.OBIRInternalError,
                        "Attempt to retrieve firmCredentials without inititializing AuthenticationFactory.");
                }

                return Instance._FirmCredentials;
            }
            set
            {
                Instance._FirmCredentials = value;

                // The whole point of getting the credentials is to check that our we have the same 
                // independently calculated firm credentials key.
                if (Instance.ValidateFirmCredentialsKey())
                {
                    // save credentials to disk
                    AuthenticationFactory.Instance.SaveCredentals();

                    // invoke the event when authenticationk has 
                    // completed successfully
                    Instance.ExecuteAuthenticationSuccess();
                }
                else
                {
                    // the credentials we calculated does not match the one webservice returned 
                    // invoke the event if authentication fails
                    Instance.ExecuteAuthenticationFailed(
                        new OBIRException(OBIRExceptionType.OBIRInternalError, "FirmCredentitials key mismatch."));
                }
            }
        }
        #endregion

        #region Authentication
        public static void Authenticate(String machineID, String firmName, string zipCode, string firmID, string sourceAppName)
        {
            Instance.Initialize(machineID, firmName, zipCode, firmID, sourceAppName);

            Instance.LoadCredentials();

            if (Instance._FirmCredentials == null)
            {
                Instance.SignupFirm();
            }
            else
            {
                Instance.ExecuteAuthenticationSuccess();
            }
        }
        #endregion

        #region RemoveCredentialsFile
        /// <summary>
        /// This is needed on export because of the locking that is done by the GetFirmCredentials
        /// service.  When a backup is attempted while OBIR is running, the file is locked by 
        /// the service.
        /// </summary>
        public static void RemoveCredentialsFile()
        {
            try
            {
                string path = GetCredentialsFilePath();
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }

                // remove the OBIR config as well
                path = OBIRConfigurationManager.GetConfigFilePath();
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region ACSSessionContext
        /// <summary>
        /// Gets the SessionContect for use with the ACS for each session.  The value of this
        /// property is recalculated on each access.
        /// </summary>
        public static sessionContext ACSSessionContext
        {
            get
            {
                // not initialized or we don't have firmcredentials yet
                if (!_initialized)
                {
                    throw new OBIRException(OBIRExceptionType.OBIRInternalError,
                        "Attempt to retrieve sessionContext without inititializing AuthenticationFactory.");
                }

                return Instance.CalculateSessionContext();
            }
        }
        #endregion

        #region private methods
        private void Initialize(String machineID, String firmName, String zipCode, 
            string firmID, string sourceAppName)
        {
            // all the arguments are required
            if (String.IsNullOrEmpty(machineID)) throw new ArgumentNullException("Invalid machineID.");
            if (String.IsNullOrEmpty(firmName)) throw new ArgumentNullException("Invalid firmName.");
            if (String.IsNullOrEmpty(zipCode)) throw new ArgumentNullException("Invalid zipCode.");
            if (String.IsNullOrEmpty(firmID)) throw new ArgumentNullException("Invalid firmID.");
            if (String.IsNullOrEmpty(sourceAppName)) throw new ArgumentNullException("Invalid source application.");

            // one time initialization of this class
            if (_initialized)
            {
                throw new OBIRException(OBIRExceptionType.OBIRInitializationError,
                "Attempt to inititialize AuthenticationFactory more than once.");
            }

            _MachineID = machineID;
            _FirmName = firmName;
            _Zip = zipCode;
            _FirmID = firmID;
            _SourceAppName = sourceAppName;

            // only initialize this instance once.
            _initialized = true;
        }

        /// <summary>
        /// Loads the credentials from the filesystem and validates the stored key
        /// against the locally computed one.
        /// </summary>
        private void LoadCredentials()
        {
            // see if we have already authenticated or not.
            firmCredentials creds = new firmCredentials();
            creds.machineId = _MachineID;
            creds.firmId = _FirmID;
            creds.firmName = _FirmName;

            string path = GetCredentialsFilePath();

            if (File.Exists(path))
            {
                creds.key = LoadFirmInfoToken(path);

                if (creds.key == String.Empty || creds.key == null)
                {
                    return;
                }

                // we have everything we need to validate
                _FirmCredentials = creds;

                // if local firmCredentials doesn't validate then don't use the credentials
                // we have: the firm signs up again
                if (!ValidateFirmCredentialsKey())
                {
                    _FirmCredentials = null;
                }
            }
        }

        /// <summary>
        /// Saves the credentials to the file system.
        /// </summary>
        private void SaveCredentals()
        {
            SaveFirmInfoToken(GetCredentialsFilePath(), _FirmCredentials.key);
        }

        /// <summary>
        /// Initiates the FirmSignup by calling the right methods and properties.
        /// </summary>
        private void SignupFirm()
        {
            DoSignUpFirm(GetIdentityInfo());
        }

        /// <summary>
        /// The SessionContext must contain current credentials (key, machineId, firmId, and 
        /// firmName), with an updated token and start date.  This method is responsible
        /// for calculating the new start and token values when invoked.
        /// </summary>
        /// <returns></returns>
        private sessionContext CalculateSessionContext()
        {
            DateTime currentTime = DateTime.Now;
            string start = String.Format("{0:MM}-{0:dd}-{0:yy} {0:HH}:{0:mm}:{0:ss}", currentTime.ToUniversalTime());

            _SessionContext.firmCredentials = _FirmCredentials;
            _SessionContext.start = start;
            _SessionContext.token = ComputeHash(start + _FirmCredentials.key);            
            return _SessionContext;
        }

        /// <summary>
        /// Calculates and returns the identity info used to obtain the firm credentials.
        /// </summary>
        /// <returns>An identityInfo with values for the firm Id, name, machine id, zipcode, and
        /// a firmcredentials key value.</returns>
        private identityInfo GetIdentityInfo()
        {
            return new identityInfo
            {
                firmId = _FirmID,
                firmName = _FirmName,
                machineId = _MachineID,
                zipcode = _Zip,
                token = ComputeHash(_FirmID + _MachineID + _Zip)
            };
        }

        /// <summary>
        /// Actually calls the webservice proxy to StartFirmSignup.
        /// </summary>
        /// <param name="iinfo"></param>
        private void DoSignUpFirm(identityInfo iinfo)
        {
            // Get the credentials for this firm
            _FirmCredentials = null;

            ExecuteFlexCommandEventArgs e =
                new ExecuteFlexCommandEventArgs("GetFirmCredentials",
                    new object[] { iinfo, _SourceAppName} );
            OBIRCommandFactory.ExecuteCommand(e);
        }

        /// <summary>
        /// Validates that the key returned from the ACS is the credentials that the current
        /// session should use.  The key given to OBIR is reproducable on any OBIR installation.
        /// This allows OBIR to validate it on the local workstation.
        /// </summary>
        /// <returns>true if the locally computed key and the remotely computed key match</returns>
        private bool ValidateFirmCredentialsKey()
        {
            string credentialsKey = ComputeHash(_FirmID + _MachineID);
            bool retval = (credentialsKey == _FirmCredentials.key);
            return retval;
        }

        private void SaveFirmInfoToken(string fname, string token)
        {       
            // uses Rijndael to encrypt the content and store it on the file system
            using (FileStream fs = new FileStream(fname, FileMode.OpenOrCreate, FileAccess.Write))
            {

                PasswordDeriveBytes pwd = new PasswordDeriveBytes(someString, passBytes);
                Rijndael rijn = Rijndael.Create();
                rijn.Key = pwd.GetBytes(32);
                rijn.IV = pwd.GetBytes(16);

                using (CryptoStream cs = new CryptoStream(fs, rijn.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] content = System.Text.Encoding.UTF8.GetBytes(token);
                    cs.Write(content, 0, content.Length);
                }
            }
            File.SetAttributes(fname, FileAttributes.Hidden);
        }
        private string LoadFirmInfoToken(string fname)
        {
            using (FileStream fs = new FileStream(fname, FileMode.Open, FileAccess.Read))
            {
                PasswordDeriveBytes pwd = new PasswordDeriveBytes(someString, passBytes);
                Rijndael rijn = Rijndael.Create();
                rijn.Key = pwd.GetBytes(32);
                rijn.IV = pwd.GetBytes(16);

                using (CryptoStream cs = new CryptoStream(fs, rijn.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    StringBuilder sbCredKey = new StringBuilder();

                    // Read the content
                    const int BUFFER_SIZE = 4 * 1024;
                    byte[] credentialsContent = new byte[BUFFER_SIZE];
                    int bytesRead;
                    do
                    {
                        bytesRead = cs.Read(credentialsContent, 0, BUFFER_SIZE);
                        sbCredKey.Append(System.Text.Encoding.UTF8.GetString(credentialsContent, 0, bytesRead));
                    }
                    while (bytesRead != 0);
                    return sbCredKey.ToString();
                }
            }
        }

        #endregion

        /// <summary>
        /// Called by downstream functions to report that authentication has failed.
        /// </summary>
        /// <param name="exception"></param>
        public static void ReportAuthenticationFailed(OBIRException exception)
        {
            Instance.ExecuteAuthenticationFailed(exception);
        }
    }

    /// <summary>
    /// BlowFish class
    /// </summary>
    public sealed class BlowFish 
    {
        public static string Encrypt(System.String data, string key)
        {
            if (data == null)
            { throw new System.NullReferenceException("Invalid data parameter."); }
            if (key == null)
            { throw new System.NullReferenceException("Invalid key parameter."); }
            if (key == String.Empty)
            { throw new System.ArgumentException("Invalid encryption key length."); }

            string retval = String.Empty;

            return retval;
        }

        public static string Decrypt(System.String data, string key)
        {
            if (data == null)
            { throw new System.NullReferenceException("Invalid data parameter."); }
            if (key == null)
            { throw new System.NullReferenceException("Invalid key parameter."); }
            if (key == String.Empty)
            { throw new System.ArgumentException("Invalid encryption key length."); }

            string retval = String.Empty;

            return retval;
        }
    }
}
