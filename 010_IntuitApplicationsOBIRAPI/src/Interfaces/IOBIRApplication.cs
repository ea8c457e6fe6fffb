/*
 * Extends the plugin contract for a host application with read-only identity, provider names and a
 * property bag.
 */
using System;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IOBIRApplication : IOBIRPlugin
    {
        String ApplicationID { get; }
        String ApplicationVersion { get; }

        /// <summary>
        /// Returns nothing, so firm data can reach the caller only through the settable properties
        /// of the object passed in.
        /// </summary>
        void GetFirmInformation(IFirmInformation firmInfo);

        string LocationWriterName { get; }
        string ClientListProviderName { get; }
        string ApplicationProviderName { get; }

        IPropertyBag PropertyBag { get;  }
    }
}
