/*
 * Three COM wrappers around native invitation objects: one for a single client to invite, one for
 * the invitation that carries the sender details and the client list, and one for the service's
 * reply. Each holds the native object given to its constructor and forwards every property read
 * and write to it, with no state of its own. A COM caller builds client wrappers and adds them to
 * an invitation with addClient. It then passes the invitation to COMServiceProxy.InviteUsers,
 * which unwraps it through getNativeInterface and returns the reply wrapped in
 * COMInviteUsersResponseProxy.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("E28BCB22-8219-4504-BF98-AF4D588EC928")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof (ICOMInviteClientProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMInviteClientProxy : ICOMInviteClientProxy
    {
        private IInviteClientProxy m_IC;

        public COMInviteClientProxy(IInviteClientProxy IC)
        {
            this.m_IC = IC;
        }

        public void addParams(string key, string value)
        {
            // Adds straight to the wrapped Params collection, so a repeated or null key behaves as
            // that collection's Add does.
            m_IC.Params.Add(key, value);
        }

        /// <summary>
        /// COMInviteProxy.addClient reads this so that it stores the native client rather than this
        /// wrapper.
        /// </summary>
        public IInviteClientProxy getNativeInterface
        {
            get
            {
                return this.m_IC;
            }
        }

        public string FirstName
        {
            get
            {
                return m_IC.FirstName;
            }
            set
            {
                m_IC.FirstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return m_IC.LastName;
            }
            set
            {
                m_IC.LastName = value;
            }
        }

        public string EmailAddress
        {
            get
            {
                return m_IC.EmailAddress;
            }
            set
            {
                m_IC.EmailAddress = value;
            }
        }

        public string Ssn
        {
            get
            {
                return m_IC.Ssn;
            }
            set
            {
                m_IC.Ssn = value;
            }
        }

        public string ZipCode
        {
            get
            {
                return m_IC.ZipCode;
            }
            set
            {
                m_IC.ZipCode = value;
            }
        }
    }

    [Guid("2BC05A82-433C-4af4-8E02-ADAE7D68DE08")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof (ICOMInviteProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMInviteProxy : ICOMInviteProxy
    {
        private IInviteProxy m_IP;

        public COMInviteProxy(IInviteProxy IP)
        {
            this.m_IP = IP;
        }

        public void addClient(ICOMInviteClientProxy Client)
        {
            // Stores the unwrapped native client. Nothing catches errors here, so a null Client
            // throws NullReferenceException.
            this.m_IP.ClientsToInvite.Add(Client.getNativeInterface);
        }

        public ICOMInviteClientProxy getClient(int index)
        {
            // Each call returns a new wrapper around the same native entry, so writes through it
            // change the invitation's list. Valid indexes run from 0 to ClientsToInviteCount minus
            // 1.
            return new COMInviteClientProxy(this.m_IP.ClientsToInvite[index]);
        }

        /// <summary>
        /// COMServiceProxy.InviteUsers reads this to send the native invitation to the service.
        /// </summary>
        public IInviteProxy getNativeInterface
        {
            get { return m_IP; }
        }

        public string FromEmailAddress
        {
            get
            {
                return m_IP.FromEmailAddress;
            }
            set
            {
                m_IP.FromEmailAddress = value;
            }
        }

        public string ReplyToEmailAddress
        {
            get
            {
                return m_IP.ReplyToEmailAddress;
            }
            set
            {
                m_IP.ReplyToEmailAddress = value;
            }
        }

        public string FirmName
        {
            get
            {
                return m_IP.FirmName;
            }
            set
            {
                m_IP.FirmName = value;
            }
        }

        public string EmailSubject
        {
            get
            {
                return m_IP.EmailSubject;
            }
            set
            {
                m_IP.EmailSubject = value;
            }
        }

        public string EmailTemplate
        {
            get
            {
                return m_IP.EmailTemplate;
            }
            set
            {
                m_IP.EmailTemplate = value;
            }
        }

        /// <summary>
        /// Counts the native list, so clients added through the native interface are included as
        /// well as those added with addClient.
        /// </summary>
        public int ClientsToInviteCount
        {
            get { return m_IP.ClientsToInvite.Count; }
        }
    }

    [Guid("46133D86-678A-4724-A53B-2562E8CAA52B")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof (ICOMInviteUsersResponseProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMInviteUsersResponseProxy : ICOMInviteUsersResponseProxy
    {
        private IInviteUsersResponseProxy m_IUR;

        /// <summary>
        /// COMServiceProxy.InviteUsers builds this from the service's reply, and the setters write
        /// back into that reply object.
        /// </summary>
        public COMInviteUsersResponseProxy(IInviteUsersResponseProxy IUR)
        {
            this.m_IUR = IUR;
        }

        public string Status
        {
            get
            {
                return m_IUR.Status;
            }
            set
            {
                m_IUR.Status = value;
            }
        }

        public string RequestId
        {
            get
            {
                return m_IUR.RequestId;
            }
            set
            {
                m_IUR.RequestId = value;
            }
        }

        public string Message
        {
            get
            {
                return m_IUR.Message;
            }
            set
            {
                m_IUR.Message = value;
            }
        }
    }
}
