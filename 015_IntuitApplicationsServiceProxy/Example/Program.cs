using System;
using Intuit.Applications.ServiceProxy;

namespace ServiceProxyExample
{
    /// <summary>
    /// Does the tax program's part: fills the settings for the ACS and DES mocks and asks both
    /// factories for a service proxy. Without a signature issued for the library, both refuse.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            COMServiceProxyFactory comFactory = new COMServiceProxyFactory();
            ICOMSettingsProxy settings = comFactory.Settings;   // the same settings as ServiceProxyFactory.Settings
            settings.ACSAppId = "app";
            settings.ACSAppPassword = "secret";
            settings.ACSServiceUrl = "http://127.0.0.1:9/acs-core/ACSSOAPBean";
            settings.DESServiceUrl = "http://127.0.0.1:9/des-core/DESSoapBean";
            settings.DESAdapterId = "adapter";
            settings.ACSMockService = true;     // before DESMockService, which requires it
            settings.DESMockService = true;
            // The tax program passes the signature issued for it with its date; this one is not valid.
            settings.Signature = new int[] { 1, 2, 3 };
            settings.SignatureDate = DateTime.Now;
            Console.WriteLine("Settings: ACS mock {0}, DES mock {1}, adapter {2}",
                ServiceProxyFactory.Settings.ACSMockService, ServiceProxyFactory.Settings.DESMockService, ServiceProxyFactory.Settings.DESAdapterId);

            try
            {
                IServiceProxy proxy = ServiceProxyFactory.CreateServiceProxy();
                Console.WriteLine("ServiceProxyFactory: proxy {0} {1}", proxy.Name, proxy.Version);
            }
            catch (ServiceProxyException ex)
            {
                Console.WriteLine("ServiceProxyFactory refused: " + ex.Message);
            }
            try
            {
                ICOMServiceProxy proxy = comFactory.CreateServiceProxy();
                Console.WriteLine("COMServiceProxyFactory: proxy {0} {1}", proxy.Name, proxy.Version);
            }
            catch (ServiceProxyException ex)
            {
                Console.WriteLine("COMServiceProxyFactory refused: " + ex.Message);
            }
        }
    }
}
