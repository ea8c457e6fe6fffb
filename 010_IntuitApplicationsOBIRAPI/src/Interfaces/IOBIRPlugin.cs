/*
 * Base contract shared by the receiver and application interfaces: read-only location, names and
 * version, and an event reporting plugin exceptions.
 */
using System;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IOBIRPlugin
    {
        String ApplicationLocation { get; }
        String ApplicationName { get; }
        String Version { get; }
        String PluginName { get; }
        event EventHandler<PluginExceptionEventArgs> PluginException;
    }
}
