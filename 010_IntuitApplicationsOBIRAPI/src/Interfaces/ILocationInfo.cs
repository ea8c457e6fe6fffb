/*
 * Read-only view of a location: an integer version plus three string identifiers.
 */
using System;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface ILocationInfo
    {
        int Version { get;  }
        String DataID { get; }
        string UniqueClientID { get; }
        string ClientId { get; }
    }
}
