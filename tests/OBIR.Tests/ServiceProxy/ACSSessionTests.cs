/*
 * Tests ACSIntegration's session handling against RecordingService, which counts creations,
 * validations and renewals and lets the test choose what validation and renewal return. The test
 * sets mock settings and a Lacerte license, builds ACSIntegration, and swaps in the recorder by
 * reflection. It then ages the session by rewriting its issued time and reads SessionContext. The
 * counters show which path the getter took: keep, renew or create anew. Finally it clears the
 * product and expects the getter to throw.
 */
using System;
using System.IO;
using System.Reflection;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;
using Xunit;

namespace OBIR.Tests.ServiceProxy
{
    // ACSIntegration's firm session: created when absent or expired, renewed when expiring and no
    // longer valid, created again when the renewal gives none. The service is a recording fake.
    [Collection("ServiceProxy")]
    public class ACSSessionTests
    {
        /// <summary>
        /// Only the session members are implemented. All the others throw NotSupportedException, so
        /// any unexpected call fails the test.
        /// </summary>
        class RecordingService : IACSService
        {
            public int Created, Validated, Renewed;
            public bool Valid = true;
            /// <summary>
            /// Left null, it makes a renewal return no session.
            /// </summary>
            public acsSessionContextDTO Renewal;

            acsSessionContextDTO NewSession()
            {
                Created++;
                // Each created session has a fresh id and is issued at the current UTC time, which
                // counts as Usable.
                return new acsSessionContextDTO() { ACSSessionId = Guid.NewGuid().ToString(), issued = DateTime.UtcNow, issuedSpecified = true };
            }
            public createFirmSessionWithLacerteIdResponse CreateFirmSessionWithLacerteId(createFirmSessionWithLacerteId r) { return new createFirmSessionWithLacerteIdResponse() { @return = NewSession() }; }
            public createFirmSessionWithPartyIdResponse CreateFirmSessionWithPartyId(createFirmSessionWithPartyId r) { return new createFirmSessionWithPartyIdResponse() { @return = NewSession() }; }
            public validateSessionResponse ValidateSession(validateSession r) { Validated++; return new validateSessionResponse() { @return = Valid, returnSpecified = true }; }
            public renewSessionResponse RenewSession(renewSession r) { Renewed++; return new renewSessionResponse() { @return = Renewal }; }
            public getEntitlementByOfferingCodeResponse GetEntitlementByOfferingCode(getEntitlementByOfferingCode r) { throw new NotSupportedException(); }
            public getEntitlementByEntitlementIdResponse GetEntitlementByEntitlementId(getEntitlementByEntitlementId r) { throw new NotSupportedException(); }
            public getClientBySSNResponse GetClientBySSN(getClientBySSN r) { throw new NotSupportedException(); }
            public addUpdateClientResponse AddUpdateClient(addUpdateClient r) { throw new NotSupportedException(); }
            public addUpdateDocumentResponse AddUpdateDocument(addUpdateDocument r) { throw new NotSupportedException(); }
            public getDocumentByDocumentIdResponse GetDocumentByDocumentId(getDocumentByDocumentId r) { throw new NotSupportedException(); }
            public string UploadDocument(acsSessionContextDTO c, string f, string d, string t, Stream s) { throw new NotSupportedException(); }
            public Stream DownloadDocument(acsSessionContextDTO c, string id) { throw new NotSupportedException(); }
        }

        [Fact]
        public void Session_CreatedRenewedAndRecreatedOnExpiry()
        {
            ServiceProxyTests.SetMockSettings();
            ILicenseProxy license = ServiceProxyFactory.CreateLicense();
            license.Product = AuthenticatingProduct.Lacerte;
            license.CustomerId = "42";
            ACSServiceFactory.License = license;
            ACSIntegration acs = new ACSIntegration();
            RecordingService service = new RecordingService();
            // Replaces the private _Service field so every service call goes to the recorder. If
            // the field is renamed, GetField returns null and SetValue throws.
            typeof(ACSIntegration).GetField("_Service", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(acs, service);

            // A new ACSIntegration holds no session. The first read creates exactly one, and later
            // reads return the same object.
            Assert.Equal(SessionState.Absent, acs.SessionState);
            acsSessionContextDTO first = acs.SessionContext;
            Assert.Equal(1, service.Created);
            Assert.Equal(SessionState.Usable, acs.SessionState);
            Assert.Same(first, acs.SessionContext);

            // Expiring (within the 5 minute threshold of the 30 minute session) but still valid: kept.
            first.issued = DateTime.UtcNow.AddMinutes(-27);
            // With a 30-minute session and a 5-minute threshold, issued 27 minutes ago leaves 3
            // minutes, which is Expiring. Since Valid is still true, the read keeps first and
            // renews nothing.
            Assert.Equal(SessionState.Expiring, acs.SessionState);
            Assert.Same(first, acs.SessionContext);
            Assert.Equal(0, service.Renewed);

            // Expiring and no longer valid: renewed.
            service.Valid = false;
            service.Renewal = new acsSessionContextDTO() { issued = DateTime.UtcNow };
            // The session returned by the renewal becomes the context.
            Assert.Same(service.Renewal, acs.SessionContext);
            Assert.Equal(1, service.Renewed);

            // A renewal that gives no session: created again.
            service.Renewal.issued = DateTime.UtcNow.AddMinutes(-27);
            service.Renewal = null;
            // The renewed session is aged to 27 minutes and Valid stays false, so this read renews
            // again. It gets null and falls back to creating a second session; ToString only
            // forces the getter.
            acs.SessionContext.ToString();
            Assert.Equal(2, service.Created);

            // Expired: created again.
            acs.SessionContext.issued = DateTime.UtcNow.AddMinutes(-31);
            // 31 minutes is past the 30-minute life. The next read creates a third session, which
            // counts as Usable again.
            Assert.Equal(SessionState.Expired, acs.SessionState);
            Assert.NotNull(acs.SessionContext);
            Assert.Equal(3, service.Created);
            Assert.Equal(SessionState.Usable, acs.SessionState);

            license.Product = AuthenticatingProduct.None;
            acs.SessionContext.issued = DateTime.UtcNow.AddMinutes(-31);
            // The expired session sends the getter to create again. With product None, that
            // creation is expected to throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => acs.SessionContext);
        }
    }
}
