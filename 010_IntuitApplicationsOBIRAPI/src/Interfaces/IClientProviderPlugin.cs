/*
 * A plugin that fills a collection it is given with clients and resolves one client to another. It
 * also reports a data id, a product id and a default save folder.
 */
namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IClientProviderPlugin : IOBIRPlugin
    {
        void GetClientList(IClientCollection clientCollection);
        IClient ResolveClient(IClient client);
        string DataID { get; }
        string ProductID { get; }
        string DefaultSaveFolder(string dataID);
    }
}
