/*
 * A client record: an id, a unique id, a display name, two sets of name parts with an SSN each (TP
 * and SP), a password-protected flag and the client password.
 */
namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IClient
    {
        string ClientId { get; set; }
        string UniqueClientId { get; set; }
        string DisplayName { get; set; }
        string TPFirstName { get; set; }
        string TPMiddleName { get; set; }
        string TPLastName { get; set; }
        string TPSuffix { get; set; }
        string TPSSN { get; set; }
        string SPFirstName { get; set; }
        string SPMiddleName { get; set; }
        string SPLastName { get; set; }
        string SPSuffix { get; set; }
        string SPSSN { get; set; }
        bool PasswordProtected { get; set; }
        string DMSClientPassword { get; set; }
    }
}
