using System;
using System.Collections.Generic;
using System.Collections;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// Client entry of an invitation, copied to and from the DES mailer client object.
    /// </summary>
    internal class InviteClientProxy : IInviteClientProxy
    {
        #region Utility Methods
        /// <summary>
        /// Copy Data to Service Layer Object
        /// </summary>
        /// <param name="mailerClient"></param>
        public void CopyTo(DES.desMailerClientVO mailerClient)
        {
            mailerClient.firstName = FirstName;
            mailerClient.lastName = LastName;
            mailerClient.emailId = EmailAddress;
            mailerClient.ssn = Ssn;
            mailerClient.zipCode = ZipCode;

            // Each Params entry becomes one name/value object; the array is always assigned, so an
            // empty dictionary gives an empty array, never null.
            List<DES.desMailerParamsVO> mailerParams = new List<DES.desMailerParamsVO>();
            string paramValue = null;
            foreach (string paramName in Params.Keys)
            {
                if (Params.TryGetValue(paramName, out paramValue))
                {
                    DES.desMailerParamsVO mailerParmsVO = new DES.desMailerParamsVO();
                    mailerParmsVO.name = paramName;
                    mailerParmsVO.value = paramValue;
                    mailerParams.Add(mailerParmsVO);
                }
            }
            mailerClient.mailerParams = mailerParams.ToArray();
        }

        /// <summary>
        /// Copy Data from Service Layer Object
        /// </summary>
        /// <param name="mailerClient"></param>
        public void CopyFrom(DES.desMailerClientVO mailerClient)
        {
            FirstName = mailerClient.firstName;
            LastName = mailerClient.lastName;
            EmailAddress = mailerClient.emailId;
            Ssn = mailerClient.ssn;
            ZipCode = mailerClient.zipCode;

            // Params are replaced, not merged. A null mailerParams leaves them empty. A duplicate
            // or null parameter name throws from Dictionary.Add, leaving the earlier entries in
            // place.
            _Params.Clear();
            if (mailerClient.mailerParams != null)
            {
                foreach (DES.desMailerParamsVO item in mailerClient.mailerParams)
                {
                    _Params.Add(item.name, item.value);
                }
            }
        }

        /// <summary>
        /// Copies the fields and parameter entries into this instance's own dictionary, so later
        /// changes to the source Params do not reach this object.
        /// </summary>
        public void CopyFrom(IInviteClientProxy inviteClientProxy)
        {
            FirstName = inviteClientProxy.FirstName;
            LastName = inviteClientProxy.LastName;
            EmailAddress = inviteClientProxy.EmailAddress;
            Ssn = inviteClientProxy.Ssn;
            ZipCode = inviteClientProxy.ZipCode;

            // Clear previous Params before rebuilding from other Params
            this.Params.Clear();

            string paramValue = null;
            foreach (string paramName in inviteClientProxy.Params.Keys)
            {
                if (inviteClientProxy.Params.TryGetValue(paramName, out paramValue))
                {
                    // Add throws on a duplicate key; the Clear above keeps earlier entries from
                    // colliding with the source keys.
                    this.Params.Add(paramName, paramValue);
                }
            }
        }
        #endregion

        #region IInviteClientProxy Members

        /// <summary>
        /// First Name of Client
        /// </summary>
        public string FirstName
        {
            get;
            set;
        }

        /// <summary>
        /// Last Name of Client
        /// </summary>
        public string LastName
        {
            get;
            set;
        }

        /// <summary>
        /// Email Address of Client
        /// </summary>
        public string EmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Client SSN (if Available)
        /// </summary>
        public string Ssn
        {
            get;
            set;
        }

        /// <summary>
        /// Zip Code of Client
        /// </summary>
        public string ZipCode
        {
            get;
            set;
        }

        /// <summary>
        /// Created once and exposed without a setter, so callers change its contents but cannot
        /// replace it.
        /// </summary>
        private IDictionary<string, string> _Params = new Dictionary<string, string>();
        /// <summary>
        /// Dictionary of Arbitrary Name/Value Pairs to be used in Email Template
        /// </summary>
        public IDictionary<string, string> Params
        {
            get
            {
                return _Params;
            }
        }
        #endregion
    }

    /// <summary>
    /// Invitation request: sender details, template and the clients to invite.
    /// </summary>
    internal class InviteProxy : IInviteProxy
    {
        #region Utility Methods
        /// <summary>
        /// Copy Data to Service Layer Object
        /// </summary>
        /// <param name="mailerRequestVO"></param>
        public void CopyTo(DES.desMailerRequestVO mailerRequestVO)
        {
            mailerRequestVO.firmName = FirmName;
            mailerRequestVO.fromEmail = FromEmailAddress;
            mailerRequestVO.replyToEmail = ReplyToEmailAddress;
            mailerRequestVO.subject = EmailSubject;
            mailerRequestVO.template = EmailTemplate;

            List<DES.desMailerClientVO> mailerClients = new List<DES.desMailerClientVO>();
            // This list is never null, so clientList is always assigned, as an empty array when
            // there are no clients.
            if (_ClientsToInvite != null)
            {
                // The loop casts each entry to InviteClientProxy, so any other IInviteClientProxy
                // added through ClientsToInvite makes this throw InvalidCastException.
                foreach (InviteClientProxy icProxy in _ClientsToInvite)
                {
                    DES.desMailerClientVO mailerClient = new DES.desMailerClientVO();
                    icProxy.CopyTo(mailerClient);
                    mailerClients.Add(mailerClient);
                }

                mailerRequestVO.clientList = mailerClients.ToArray();
            }
        }

        /// <summary>
        /// Copy Data from Service Layer Object
        /// </summary>
        /// <param name="mailerRequestVO"></param>
        public void CopyFrom(DES.desMailerRequestVO mailerRequestVO)
        {
            FirmName = mailerRequestVO.firmName;
            FromEmailAddress = mailerRequestVO.fromEmail;
            ReplyToEmailAddress = mailerRequestVO.replyToEmail;
            EmailSubject = mailerRequestVO.subject;
            EmailTemplate = mailerRequestVO.template;

            // Existing clients are dropped first. A null clientList leaves the list empty.
            _ClientsToInvite.Clear();
            if (mailerRequestVO.clientList != null)
            {
                foreach (DES.desMailerClientVO mailerClient in mailerRequestVO.clientList)
                {
                    InviteClientProxy icProxy = new InviteClientProxy();
                    icProxy.CopyFrom(mailerClient);
                    _ClientsToInvite.Add(icProxy);
                }
            }
        }

        /// <summary>
        /// Deep copy: each client becomes a new InviteClientProxy, which also keeps the list safe
        /// for CopyTo's cast. A null ClientsToInvite on the source throws.
        /// </summary>
        public void CopyFrom(IInviteProxy inviteProxy)
        {
            FirmName = inviteProxy.FirmName;
            FromEmailAddress = inviteProxy.FromEmailAddress;
            ReplyToEmailAddress = inviteProxy.ReplyToEmailAddress;
            EmailSubject = inviteProxy.EmailSubject;
            EmailTemplate = inviteProxy.EmailTemplate;

            _ClientsToInvite.Clear();
            foreach (IInviteClientProxy inviteClient in inviteProxy.ClientsToInvite)
            {
                InviteClientProxy icProxy = new InviteClientProxy();
                icProxy.CopyFrom(inviteClient);
                _ClientsToInvite.Add(icProxy);
            }
        }
        #endregion

        #region IInviteProxy Members

        /// <summary>
        /// Firm Name to Include in Invite Email
        /// </summary>
        public string FirmName
        {
            get;
            set;
        }

        /// <summary>
        /// Email Address Invite will come from
        /// </summary>
        public string FromEmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Email Address a Reply Email should go to
        /// </summary>
        public string ReplyToEmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Subject of the Email
        /// </summary>
        public string EmailSubject
        {
            get;
            set;
        }

        /// <summary>
        /// Email Template to be used in all Emails
        /// </summary>
        public string EmailTemplate
        {
            get;
            set;
        }

        private List<IInviteClientProxy> _ClientsToInvite = new List<IInviteClientProxy>();
        /// <summary>
        /// List of Clients to Invite
        /// </summary>
        public IList<IInviteClientProxy> ClientsToInvite
        {
            get
            {
                return _ClientsToInvite;
            }
        }
        #endregion
    }

    /// <summary>
    /// Only reads from the service object; it has no CopyTo.
    /// </summary>
    internal class InviteUsersResponseProxy : IInviteUsersResponseProxy
    {
        #region Utility Methods
        /// <summary>
        /// Copy Data from Service Layer Object
        /// </summary>
        /// <param name="mailerResponse"></param>
        public void CopyFrom(DES.desMailerResponseVO mailerResponse)
        {
            Status = mailerResponse.status;
            RequestId = mailerResponse.requestId;
            Message = mailerResponse.message;
        }
        #endregion

        #region IInviteUsersResponseProxy Members

        /// <summary>
        /// Status of Invitations
        /// </summary>
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// RequestId of Invitation Request
        /// </summary>
        public string RequestId
        {
            get;
            set;
        }

        /// <summary>
        /// Message of Invidation Request
        /// </summary>
        public string Message
        {
            get;
            set;
        }
        #endregion
    }
}
