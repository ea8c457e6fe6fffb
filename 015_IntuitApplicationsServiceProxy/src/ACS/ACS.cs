#pragma warning disable 1591

namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ACSBinding", Namespace="http://soap.service.acs.services.intuit.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractDomainObject))]
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {

        private const string RESPONSE_FIELD_APPID = "appId";
        private const string RESPONSE_FIELD_DOCUMENTID = "documentId";
        private const string RESPONSE_FIELD_IAMAUTHID = "IAMAuthId";
        private const string RESPONSE_FIELD_IAMTICKET = "IAMTicket";
        private const string RESPONSE_FIELD_IAMREALMID = "IAMRealmId";
        private const string RESPONSE_FIELD_FIRMID = "firmId";
        private const string RESPONSE_FIELD_USERID = "userId";
        private const string RESPONSE_FIELD_ACSSESSIONID = "ACSSessionId";
        private const string RESPONSE_FIELD_ACSSESSIONISSUEDATE = "ACSSessionIssueDate";
        private const string RESPONSE_FIELD_ACSTICKET = "ACSTicket";
        private const string RESPONSE_FIELD_DESCRIPTION = "description";
        private const string RESPONSE_FIELD_CONTENTTYPE = "contentType";
        private const string RESPONSE_FIELD_FILENAME = "filename";


        private System.Threading.SendOrPostCallback addEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateDocumentContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateEngagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateEntitlementOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateOfferingOperationCompleted;
        
        private System.Threading.SendOrPostCallback authorizePaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback createAppSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithLacerteIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithPartyIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithClientPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithUserIdAndFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEngagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEntitlementOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteOfferingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByEntitlementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByOfferingCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByOfferingFamilyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivityByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientByEINOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientBySSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentByDocumentIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentContentByDocumentIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByClientIdOperationCompleted;

        private System.Threading.SendOrPostCallback getDocumentsByClientIdAndEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByAuthIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByAuthIdAndRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByEmployeeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByEmployeeIdAndFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeFirmsByAuthIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementByEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementByEntitlementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementByOfferingCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementsByOfferingFamilyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByAccountIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByEmployeeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByLacerteIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByOrderNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByPartyIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOfferingByOfferingCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOfferingByOfferingIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOfferingsByOfferingFamilyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback placeOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback recordActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback renewSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback validateAnySessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback validateSessionOperationCompleted;
        
        public ACS() {
            this.Url = "http://acs-core.example/acs-core/ACSSOAPBean";
        }
        
        public event addEventCompletedEventHandler addEventCompleted;
        
        public event addUpdateActivityCompletedEventHandler addUpdateActivityCompleted;
        
        public event addUpdateClientCompletedEventHandler addUpdateClientCompleted;
        
        public event addUpdateDocumentCompletedEventHandler addUpdateDocumentCompleted;
        
        public event addUpdateDocumentContentCompletedEventHandler addUpdateDocumentContentCompleted;
        
        public event addUpdateEmployeeCompletedEventHandler addUpdateEmployeeCompleted;
        
        public event addUpdateEngagementCompletedEventHandler addUpdateEngagementCompleted;
        
        public event addUpdateEntitlementCompletedEventHandler addUpdateEntitlementCompleted;
        
        public event addUpdateFirmCompletedEventHandler addUpdateFirmCompleted;
        
        public event addUpdateOfferingCompletedEventHandler addUpdateOfferingCompleted;
        
        public event authorizePaymentCompletedEventHandler authorizePaymentCompleted;
        
        public event createAppSessionCompletedEventHandler createAppSessionCompleted;
        
        public event createFirmSessionWithFirmIdCompletedEventHandler createFirmSessionWithFirmIdCompleted;
        
        public event createFirmSessionWithLacerteIdCompletedEventHandler createFirmSessionWithLacerteIdCompleted;
        
        public event createFirmSessionWithPartyIdCompletedEventHandler createFirmSessionWithPartyIdCompleted;
        
        public event createFirmSessionWithRealmIdCompletedEventHandler createFirmSessionWithRealmIdCompleted;
        
        public event createUserSessionWithAuthIdAndTicketAndRealmIdCompletedEventHandler createUserSessionWithAuthIdAndTicketAndRealmIdCompleted;
        
        public event createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompletedEventHandler createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompleted;
        
        public event createUserSessionWithClientPropertyCompletedEventHandler createUserSessionWithClientPropertyCompleted;
        
        public event createUserSessionWithUserIdAndFirmIdCompletedEventHandler createUserSessionWithUserIdAndFirmIdCompleted;
        
        public event deleteActivityCompletedEventHandler deleteActivityCompleted;
        
        public event deleteClientCompletedEventHandler deleteClientCompleted;
        
        public event deleteDocumentCompletedEventHandler deleteDocumentCompleted;
        
        public event deleteEmployeeCompletedEventHandler deleteEmployeeCompleted;
        
        public event deleteEngagementCompletedEventHandler deleteEngagementCompleted;
        
        public event deleteEntitlementCompletedEventHandler deleteEntitlementCompleted;
        
        public event deleteFirmCompletedEventHandler deleteFirmCompleted;
        
        public event deleteOfferingCompletedEventHandler deleteOfferingCompleted;
        
        public event getActivitiesByEntitlementIdCompletedEventHandler getActivitiesByEntitlementIdCompleted;
        
        public event getActivitiesByOfferingCodeCompletedEventHandler getActivitiesByOfferingCodeCompleted;
        
        public event getActivitiesByOfferingFamilyCompletedEventHandler getActivitiesByOfferingFamilyCompleted;
        
        public event getActivityCompletedEventHandler getActivityCompleted;
        
        public event getActivityByIdCompletedEventHandler getActivityByIdCompleted;
        
        public event getClientByClientIdCompletedEventHandler getClientByClientIdCompleted;
        
        public event getClientByEINCompletedEventHandler getClientByEINCompleted;
        
        public event getClientBySSNCompletedEventHandler getClientBySSNCompleted;
        
        public event getClientsCompletedEventHandler getClientsCompleted;
        
        public event getDocumentByDocumentIdCompletedEventHandler getDocumentByDocumentIdCompleted;
        
        public event getDocumentContentByDocumentIdCompletedEventHandler getDocumentContentByDocumentIdCompleted;
        
        public event getDocumentsCompletedEventHandler getDocumentsCompleted;
        
        public event getDocumentsByClientIdCompletedEventHandler getDocumentsByClientIdCompleted;

        public event getDocumentsByClientIdAndEngagementIdCompletedEventHandler getDocumentsByClientIdAndEngagementIdCompleted;
        
        public event getDocumentsByEngagementIdCompletedEventHandler getDocumentsByEngagementIdCompleted;
        
        public event getDocumentsByPropertiesCompletedEventHandler getDocumentsByPropertiesCompleted;
    }
}

#pragma warning restore 1591
