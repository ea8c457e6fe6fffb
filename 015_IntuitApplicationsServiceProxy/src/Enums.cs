using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    #region Enums

    [ComVisible(true)]
    public enum AuthenticatingProduct
    {
        None = 0,
        Lacerte,
        ProSeries
    }

    /// <summary>
    /// A Flags enum, so values can be combined, for example FAILED|CANCELLED = 17, and a status
    /// query can match several states.
    /// </summary>
    [Flags]
    public enum DESJobStatus : short
    {
        NONE = 0,
        FAILED = 1,
        ACCEPTEDBYDES = 2,
        SUBMITTED = 4,
        RECEIVEDRESULTS = 8,
        CANCELLED = 16,
        DOWNLOADED = 32,
        // In a status query: alone, leaves the downloaded jobs out; with DOWNLOADED, lists them once, as DOWNLOADED.
        DELETED = 64,
        // No status given: a query for every job not yet downloaded, whatever its status.
        ALL_STATUS_NOT_DOWNLOADED = NONE
    }

    #endregion
}
