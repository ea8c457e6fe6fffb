/*
 * A list of IClient, with nothing added to IList<IClient>.
 */
using System.Collections.Generic;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IClientCollection : IList<IClient>
    {
    }
}
