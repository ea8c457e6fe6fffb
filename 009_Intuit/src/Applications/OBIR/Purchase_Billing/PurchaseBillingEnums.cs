namespace Intuit.Applications.OBIR.Purchase_Billing
{
    /// <summary>
    /// Outcome of a purchase or billing step. Success is zero, so a new information object counts
    /// as successful until a step fails.
    /// </summary>
    public enum PurchaseBillingStatus
    {
        Success = 0,
        Fail = 1
    }

    /// <summary>
    /// How a purchase is paid; EFT needs a routing number.
    /// </summary>
    public enum PaymentType
    {
        AMEX,
        VISA,
        DISC,
        MC,
        EFT
    }

    /// <summary>
    /// A firm's entitlement, stored by name in the entitlement table. Demo is zero, so a new
    /// entitlement is unpaid.
    /// </summary>
    public enum EntitlementState
    {
        Demo = 0,
        Licensed = 1
    }

    /// <summary>
    /// The kind of a billing activity record.
    /// </summary>
    public enum ActivityType
    {
        Usage
    }
}
