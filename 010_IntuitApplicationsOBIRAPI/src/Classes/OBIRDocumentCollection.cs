/*
 * An ordered, editable list of IDocument exposed as IDocumentCollection; it adds no members.
 */
using Intuit.Applications.OBIR.API.Interfaces;
using System.Collections.ObjectModel;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class OBIRDocumentCollection : Collection<IDocument>, IDocumentCollection
    {
    }
}
