/*
 * A plugin with one method that takes a document collection and a property bag and returns
 * nothing.
 */
namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IDocumentProviderPlugin : IOBIRPlugin
    {
        void GetDocuments(IDocumentCollection documents, IPropertyBag propertyBag);
    }
}
