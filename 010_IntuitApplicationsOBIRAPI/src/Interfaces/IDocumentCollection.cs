/*
 * A list of IDocument, with nothing added to IList<IDocument>.
 */
using System.Collections.Generic;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IDocumentCollection : IList<IDocument>
    {
    }
}
