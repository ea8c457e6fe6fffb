/*
 * A plugin that stores a document's location from location info, with an optional property bag;
 * both overloads return a bool.
 */
namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IDocumentLocationWriterPlugin : IOBIRPlugin
    {
        bool StoreDocumentLocation(ILocationInfo locationInfo, IDocument document);
        bool StoreDocumentLocation(ILocationInfo locationInfo, IDocument document, IPropertyBag propertyBag);
    }
}
