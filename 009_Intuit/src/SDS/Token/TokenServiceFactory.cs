using System;
using Intuit.Applications.OBIR.API;

namespace Intuit.SDS.Token
{
    public class TokenServiceFactory
    {
        /// <summary>
        /// Factories the token service.
        /// This code was resuses from the kiosk package using their constants.
        /// If these change the new value need to be reapplied.
        /// </summary>
        /// <param name="url">Optional url for the webservice, should not be used unless there is another environment.</param>
        /// <returns></returns>
        public static ITokenService CreateSDSService(string url)
        {
            ITokenService rval = null;

            //setup if this is a fake service
            if (AppConfigSettings.UseFakeData)
            {
                rval = new SDSAFakeTokenService(Guid.NewGuid(), url);
                //cannot assign the specific type because the fake service does not derive from the web service client protocol
                return rval;
            }
            else
            {

                // An empty url keeps the default Url set by the parameterless constructor. A null
                // url replaces it with null.
                SDSATokenService service = new SDSATokenService(Guid.NewGuid(), url);

                Microsoft.Web.Services3.SoapContext soapContext = service.RequestSoapContext;
                // set username and password tokens
                Microsoft.Web.Services3.Security.Tokens.UsernameToken securityToken;
                securityToken = new Microsoft.Web.Services3.Security.Tokens.UsernameToken(AppConfigSettings.TokenizerServiceUser,
                                                                                          AppConfigSettings.TokenizerServicePass,
                                                                                          Microsoft.Web.Services3.Security.Tokens.PasswordOption.SendPlainText);

                // The username token is attached to the request SOAP context and goes out with
                // every call made through this instance.
                soapContext.Security.Tokens.Add(securityToken);

                // set headers
                SDSAHeaderDataType sDSAHeader = new SDSAHeaderDataType();

                sDSAHeader.SourceSystem = Intuit.Applications.OBIR.OBIRConstants.cTokenSource;
                sDSAHeader.CallerSystem = Intuit.Applications.OBIR.OBIRConstants.cTokenCaller;
                // The header is declared InOut on Tokenize and LookupToken, so the reply's header
                // replaces SDSAHeader after each call.
                sDSAHeader.Version = "1.0";

                service.SDSAHeader = sDSAHeader;

                rval = service;

            }

            return rval;

        }
    }
}
