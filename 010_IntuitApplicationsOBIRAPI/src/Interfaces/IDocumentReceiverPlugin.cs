/*
 * Plugin contract for saving a document collection, either into a given destination folder or
 * without one, returning an IDocumentCollection.
 */
namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IDocumentReceiverPlugin : IOBIRPlugin
    {
        IDocumentCollection SaveDocuments(string destinationFolder, IDocumentCollection documents, IPropertyBag propertyBag);
        IDocumentCollection SaveDocuments(IDocumentCollection documents, IPropertyBag propertyBag);
    }
}
