// Stand-in for Web Services Enhancements 3.0 (Microsoft.Web.Services3), with what the program's
// tokenizer client (SDSATokenService, TokenServiceFactory) uses of it: a SOAP client protocol
// whose request context carries security tokens, which it writes into each request as a
// WS-Security header.
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
    /// <summary>
    /// The context of the next request: the security tokens to send with it.
    /// </summary>
    public class SoapContext
    {
        private readonly Security.SecurityHeader _Security = new Security.SecurityHeader();

        public Security.SecurityHeader Security
        {
            get { return _Security; }
        }
    }

    /// <summary>
    /// A SOAP client protocol that adds a WS-Security header holding the request context's
    /// tokens to every request it sends.
    /// </summary>
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private readonly SoapContext _RequestSoapContext = new SoapContext();

        public SoapContext RequestSoapContext
        {
            get { return _RequestSoapContext; }
        }

        protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            if (_RequestSoapContext.Security.Tokens.Count > 0)
            {
                SoapUnknownHeader header = new SoapUnknownHeader();
                header.Element = _RequestSoapContext.Security.GetXml(new XmlDocument());
                message.Headers.Add(header);
            }
            return base.GetWriterForMessage(message, bufferSize);
        }
    }
}

namespace Microsoft.Web.Services3.Security
{
    /// <summary>
    /// The WS-Security header of a request.
    /// </summary>
    public class SecurityHeader
    {
        public const string Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        private readonly SecurityTokenCollection _Tokens = new SecurityTokenCollection();

        public SecurityTokenCollection Tokens
        {
            get { return _Tokens; }
        }

        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement security = document.CreateElement("wsse", "Security", Namespace);
            foreach (SecurityToken token in _Tokens)
                security.AppendChild(token.GetXml(document));
            return security;
        }
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    public abstract class SecurityToken
    {
        public abstract XmlElement GetXml(XmlDocument document);
    }

    public class SecurityTokenCollection : List<SecurityToken>
    {
    }

    /// <summary>
    /// How a username token sends its password.
    /// </summary>
    public enum PasswordOption
    {
        SendPlainText
    }

    /// <summary>
    /// A user name and password, sent as a WS-Security UsernameToken.
    /// </summary>
    public class UsernameToken : SecurityToken
    {
        private const string cPasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
        }

        public string Username { get; private set; }

        public string Password { get; private set; }

        public PasswordOption PasswordOption { get; private set; }

        public override XmlElement GetXml(XmlDocument document)
        {
            string ns = Microsoft.Web.Services3.Security.SecurityHeader.Namespace;
            XmlElement token = document.CreateElement("wsse", "UsernameToken", ns);
            XmlElement username = document.CreateElement("wsse", "Username", ns);
            username.InnerText = Username;
            token.AppendChild(username);
            XmlElement password = document.CreateElement("wsse", "Password", ns);
            password.SetAttribute("Type", cPasswordText);
            password.InnerText = Password;
            token.AppendChild(password);
            return token;
        }
    }
}
