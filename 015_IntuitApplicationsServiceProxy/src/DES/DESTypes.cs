// Data objects, request and response classes and completion delegates of the DES SOAP service
// (namespace http://soap.endpoint.des.apd.intuit.com/) that DESSoap, DESIntegration and DESMockService use.
namespace Intuit.Applications.ServiceProxy.DES
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public abstract class abstractDomainObject
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public abstract class desBaseVO : abstractDomainObject
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class acsSessionContextDTO
    {
        private string ACSAppIdField;

        private string ACSFirmIdField;

        private string ACSSessionIdField;

        private string ACSTicketField;

        private string ACSUserIdField;

        private string IAMAuthIdField;

        private string IAMRealmIdField;

        private string IAMTicketField;

        private System.DateTime IAMTicketLastValidatedField;

        private bool IAMTicketLastValidatedSpecifiedField;

        private System.DateTime issuedField;

        private bool issuedSpecifiedField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ACSAppId
        {
            get
            {
                return this.ACSAppIdField;
            }
            set
            {
                this.ACSAppIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ACSFirmId
        {
            get
            {
                return this.ACSFirmIdField;
            }
            set
            {
                this.ACSFirmIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ACSSessionId
        {
            get
            {
                return this.ACSSessionIdField;
            }
            set
            {
                this.ACSSessionIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ACSTicket
        {
            get
            {
                return this.ACSTicketField;
            }
            set
            {
                this.ACSTicketField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ACSUserId
        {
            get
            {
                return this.ACSUserIdField;
            }
            set
            {
                this.ACSUserIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IAMAuthId
        {
            get
            {
                return this.IAMAuthIdField;
            }
            set
            {
                this.IAMAuthIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IAMRealmId
        {
            get
            {
                return this.IAMRealmIdField;
            }
            set
            {
                this.IAMRealmIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IAMTicket
        {
            get
            {
                return this.IAMTicketField;
            }
            set
            {
                this.IAMTicketField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime IAMTicketLastValidated
        {
            get
            {
                return this.IAMTicketLastValidatedField;
            }
            set
            {
                this.IAMTicketLastValidatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IAMTicketLastValidatedSpecified
        {
            get
            {
                return this.IAMTicketLastValidatedSpecifiedField;
            }
            set
            {
                this.IAMTicketLastValidatedSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime issued
        {
            get
            {
                return this.issuedField;
            }
            set
            {
                this.issuedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool issuedSpecified
        {
            get
            {
                return this.issuedSpecifiedField;
            }
            set
            {
                this.issuedSpecifiedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class getJobUpdate
    {
        private acsSessionContextDTO arg0Field;

        private desJobQueryVO arg1Field;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsSessionContextDTO arg0
        {
            get
            {
                return this.arg0Field;
            }
            set
            {
                this.arg0Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public desJobQueryVO arg1
        {
            get
            {
                return this.arg1Field;
            }
            set
            {
                this.arg1Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class submitJobResponse
    {
        private desJobVO returnField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public desJobVO @return
        {
            get
            {
                return this.returnField;
            }
            set
            {
                this.returnField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desJobVO : desBaseVO
    {
        private string entityIdField;

        private desFirmClientVO clientField;

        private string adapterIdField;

        private string applicationIdField;

        private string acsEngagementIdField;

        private string processingTypeField;

        private string jobStatusField;

        private int errorCodeField;

        private bool errorCodeSpecifiedField;

        private int tryCountField;

        private bool tryCountSpecifiedField;

        private System.DateTime desSubmittedTimeField;

        private bool desSubmittedTimeSpecifiedField;

        private desJobExtraInfoVO[] jobExtraInformationField;

        private desInputDocVO[] inputDocsField;

        private desResultDocVO[] resultDocsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public desFirmClientVO client
        {
            get
            {
                return this.clientField;
            }
            set
            {
                this.clientField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adapterId
        {
            get
            {
                return this.adapterIdField;
            }
            set
            {
                this.adapterIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applicationId
        {
            get
            {
                return this.applicationIdField;
            }
            set
            {
                this.applicationIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsEngagementId
        {
            get
            {
                return this.acsEngagementIdField;
            }
            set
            {
                this.acsEngagementIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string processingType
        {
            get
            {
                return this.processingTypeField;
            }
            set
            {
                this.processingTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jobStatus
        {
            get
            {
                return this.jobStatusField;
            }
            set
            {
                this.jobStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int errorCode
        {
            get
            {
                return this.errorCodeField;
            }
            set
            {
                this.errorCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorCodeSpecified
        {
            get
            {
                return this.errorCodeSpecifiedField;
            }
            set
            {
                this.errorCodeSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tryCount
        {
            get
            {
                return this.tryCountField;
            }
            set
            {
                this.tryCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tryCountSpecified
        {
            get
            {
                return this.tryCountSpecifiedField;
            }
            set
            {
                this.tryCountSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime desSubmittedTime
        {
            get
            {
                return this.desSubmittedTimeField;
            }
            set
            {
                this.desSubmittedTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool desSubmittedTimeSpecified
        {
            get
            {
                return this.desSubmittedTimeSpecifiedField;
            }
            set
            {
                this.desSubmittedTimeSpecifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("jobExtraInformation", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public desJobExtraInfoVO[] jobExtraInformation
        {
            get
            {
                return this.jobExtraInformationField;
            }
            set
            {
                this.jobExtraInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("inputDocs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public desInputDocVO[] inputDocs
        {
            get
            {
                return this.inputDocsField;
            }
            set
            {
                this.inputDocsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("resultDocs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public desResultDocVO[] resultDocs
        {
            get
            {
                return this.resultDocsField;
            }
            set
            {
                this.resultDocsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desFirmClientVO : desBaseVO
    {
        private string acsClientIdField;

        private string firmIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsClientId
        {
            get
            {
                return this.acsClientIdField;
            }
            set
            {
                this.acsClientIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firmId
        {
            get
            {
                return this.firmIdField;
            }
            set
            {
                this.firmIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desJobQueryVO : desBaseVO
    {
        private string acsFirmIdField;

        private bool jobDownloadedField;

        private string[] statusListField;

        private string[] acsClientIdsField;

        private string[] jobIdsField;

        private string[] desAdapterIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsFirmId
        {
            get
            {
                return this.acsFirmIdField;
            }
            set
            {
                this.acsFirmIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool jobDownloaded
        {
            get
            {
                return this.jobDownloadedField;
            }
            set
            {
                this.jobDownloadedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("statusList", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] statusList
        {
            get
            {
                return this.statusListField;
            }
            set
            {
                this.statusListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("acsClientIds", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] acsClientIds
        {
            get
            {
                return this.acsClientIdsField;
            }
            set
            {
                this.acsClientIdsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("jobIds", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] jobIds
        {
            get
            {
                return this.jobIdsField;
            }
            set
            {
                this.jobIdsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("desAdapterId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] desAdapterId
        {
            get
            {
                return this.desAdapterIdField;
            }
            set
            {
                this.desAdapterIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desMailerRequestVO : desBaseVO
    {
        private string firmIdField;

        private string firmNameField;

        private string fromEmailField;

        private string replyToEmailField;

        private string subjectField;

        private string templateField;

        private desMailerClientVO[] clientListField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firmId
        {
            get
            {
                return this.firmIdField;
            }
            set
            {
                this.firmIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firmName
        {
            get
            {
                return this.firmNameField;
            }
            set
            {
                this.firmNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fromEmail
        {
            get
            {
                return this.fromEmailField;
            }
            set
            {
                this.fromEmailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string replyToEmail
        {
            get
            {
                return this.replyToEmailField;
            }
            set
            {
                this.replyToEmailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string template
        {
            get
            {
                return this.templateField;
            }
            set
            {
                this.templateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("clientList", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public desMailerClientVO[] clientList
        {
            get
            {
                return this.clientListField;
            }
            set
            {
                this.clientListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desMailerClientVO : desBaseVO
    {
        private string firstNameField;

        private string lastNameField;

        private string emailIdField;

        private string ssnField;

        private string zipCodeField;

        private desMailerParamsVO[] mailerParamsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emailId
        {
            get
            {
                return this.emailIdField;
            }
            set
            {
                this.emailIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssn
        {
            get
            {
                return this.ssnField;
            }
            set
            {
                this.ssnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zipCode
        {
            get
            {
                return this.zipCodeField;
            }
            set
            {
                this.zipCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mailerParams", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public desMailerParamsVO[] mailerParams
        {
            get
            {
                return this.mailerParamsField;
            }
            set
            {
                this.mailerParamsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desMailerParamsVO : desBaseVO
    {
        private string nameField;

        private string valueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desMailerResponseVO : desBaseVO
    {
        private string statusField;

        private string requestIdField;

        private string messageField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestId
        {
            get
            {
                return this.requestIdField;
            }
            set
            {
                this.requestIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void getJobUpdateCompletedEventHandler(object sender, getJobUpdateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void inviteUsersCompletedEventHandler(object sender, inviteUsersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void markJobsDownloadedCompletedEventHandler(object sender, markJobsDownloadedCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void submitJobCompletedEventHandler(object sender, submitJobCompletedEventArgs e);

    /// <summary>
    /// The DES operations that DESIntegration calls; implemented by the SOAP client (DESSoap) and
    /// by DESMockService.
    /// </summary>
    public interface IDESService
    {
        desJobVO[] GetJobUpdate(getJobUpdate getJobUpdate1);
        submitJobResponse SubmitJob(submitJob submitJob1);
        inviteUsersResponse InviteUsers(inviteUsers inviteUsers1);
        markJobsDownloadedResponse MarkJobsDownloaded(markJobsDownloaded markJobsDownloaded1);
    }
}
