/*
 * A document: its file name and its folder-and-file name, its contents as a stream, its type and
 * size, a property bag, and the kind and version of its provider.
 */
using System.IO;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IDocument
    {
        string FileName { get; set; }
        string FolderAndFileName { get; }
        Stream Document { get; }
        OBIRDocumentType DocumentType { get; set; }
        IPropertyBag PropertyBag { get; }
        DocumentProviderType DocumentProviderType { get; }
        string DocumentProviderVersion { get; }
        long Size { get; }
    }
}
