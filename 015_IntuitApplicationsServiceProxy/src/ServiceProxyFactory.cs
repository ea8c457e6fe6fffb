/*
 * Static entry point that owns the process-wide settings object and creates every proxy kind.
 * CreateServiceProxy is gated. It throws unless the required settings are present and Signature
 * matches SignatureDate. The other Create methods return new objects with no checks. Settings must
 * be filled in through the Settings property before CreateServiceProxy is called.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    public class ServiceProxyFactory
    {
        /// <summary>
        /// Created with the class and never replaced; ACSServiceFactory reads this same object.
        /// </summary>
        private static ISettingsProxy _Settings = new SettingsProxy();
        /// <summary>
        /// Template for the expected signature text. Its six placeholders take year, month, day,
        /// second, hour and minute in argument order, right-aligned with spaces to the widths
        /// shown.
        /// </summary>
        private const string _SignatureString = "{0,4}y%!9,{1,2}#v^~|{2,2}Z&m,_{3,2}D@l^]{4,2}#*G;?{5,2}";
        
        /// <summary>
        /// One message serves every missing setting; paramName tells which setting it was.
        /// </summary>
        private static void CheckSetting( string setting, string paramName)
        {
            if( string.IsNullOrEmpty(setting))
            {
                throw new ArgumentNullException( paramName, "Error creating IServiceProxy interface.  The required settings is required to be specified.");
            }
        }

        private static bool CheckSignature(int[] signature, DateTime signatureDate)
        {
            // Shift amount derived from the date. Each term is a small bucket plus 1, so the total
            // ranges from 4 to 21. For day 10 at 13:40:05 it is 4 + 2 + 3 + 1 = 10.
            int lOffset = ((signatureDate.Day % 7) + 1) +
                            ((signatureDate.Hour % 6) + 1) +
                            ((signatureDate.Minute / 15) + 1) +
                            ((signatureDate.Second / 15) + 1);

            byte[] lIntBytes = new byte[signature.Length];
            for( int i = 0; i < signature.Length; i++)
            {
                // Each int is shifted right by the offset, then cast to byte, which keeps only the
                // low eight bits, giving one character per array entry.
                lIntBytes[i] = (byte)(signature[i] >> lOffset);
            }

            System.Text.ASCIIEncoding lEncoder = new ASCIIEncoding();
            string lConvertedString = lEncoder.GetString(lIntBytes);
            string lValidString = String.Format(_SignatureString, signatureDate.Year, signatureDate.Month, signatureDate.Day, signatureDate.Second, signatureDate.Hour, signatureDate.Minute);
            // string.Compare without a StringComparison uses the current culture; only a result of
            // 0 counts as a match.
            return string.Compare(lConvertedString, lValidString) == 0;
        }

        public static ISettingsProxy Settings
        {
            get { return _Settings; }
        }

        #region Factory Methods
        public static IServiceProxy CreateServiceProxy()
        {
            CheckSetting( _Settings.ACSAppId, "ACSAppId");
            CheckSetting( _Settings.ACSAppPassword, "ACSAppPassword");
            CheckSetting( _Settings.ACSServiceUrl, "ACSServiceUrl");
            CheckSetting( _Settings.DESServiceUrl, "DESServiceUrl");
            CheckSetting( _Settings.DESAdapterId, "DESAdapterId");

            // A missing or empty Signature throws ArgumentNullException, like the string settings,
            // before the signature comparison runs.
            if (_Settings.Signature == null || _Settings.Signature.Length == 0)
            {
                throw new ArgumentNullException("Signature", "Error creating IServiceProxy interface.  The required settings is required to be specified.");
            }
            // DateTime.MinValue is the value of an unset DateTime, so it is treated as not given.
            if (_Settings.SignatureDate == DateTime.MinValue)
            {
                throw new ArgumentNullException("SignatureDate", "Error creating IServiceProxy interface.  The required settings is required to be specified.");
            }

            // A signature that does not match the template for its date throws
            // ServiceProxyException rather than ArgumentNullException.
            if (!CheckSignature(_Settings.Signature, _Settings.SignatureDate))
            {
                throw new ServiceProxyException("Invalid signature key specified for the creation of Service Proxy.");
            }
            // Builds a new ServiceProxy on each call; nothing is cached.
            return new ServiceProxy();
        }

       /// <summary>
       /// This and the Create methods below run no checks and return new objects whose properties
       /// are unset.
       /// </summary>
       public static ILicenseProxy CreateLicense()
       {
         return new LicenseProxy();
       }

       public static IClientProxy CreateClient()
       {
         return new ClientProxy();
       }

       public static IAddressProxy CreateAddress()
       {
         return new AddressProxy();
       }

       public static IDocumentProxy CreateDocument()
       {
         return new DocumentProxy();
       }

       public static IJobProxy CreateJob()
       {
         return new JobProxy();
       }

       public static IInviteProxy CreateInvite()
       {
         return new InviteProxy();
       }

       public static IInviteClientProxy CreateInviteClient()
       {
         return new InviteClientProxy();
       }

       public static IStatusQueryProxy CreateStatusQuery()
       {
         return new StatusQueryProxy();
       }

       public static IEntitlementProxy CreateEntitlement()
       {
           return new EntitlementProxy();
       }

       public static IActivityProxy CreateActivity()
       {
           return new ActivityProxy();
       }

        #endregion

    }
}
