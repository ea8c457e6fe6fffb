using System.Linq;
using Intuit.Applications.OBIR;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using Xunit;

namespace OBIR.Tests.API
{
    public class ClientCollectionTests
    {
        // A client list filled through IClientCollection with IClient values of another type (here
        // the program's Job) keeps them and their values.
        [Fact]
        public void ClientsOfAnotherTypeAreKeptWithTheirValues()
        {
            IClientCollection clients = new OBIRClientCollection();
            clients.Add(new Job { ClientId = "1001", DisplayName = "Sample, Pat" });
            clients.Insert(0, new Job { ClientId = "1002" });
            clients[0] = new Job { ClientId = "1003" };

            Assert.Equal(new[] { "1003", "1001" }, clients.Select(c => c.ClientId));
            Assert.Equal("Sample, Pat", clients[1].DisplayName);
        }
    }
}
