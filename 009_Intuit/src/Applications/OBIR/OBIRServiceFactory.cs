using System;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// A factory for producing OBIR service and fake clients implementing IOBIRService
    /// </summary>
    public class OBIRServiceFactory
    {
        private static bool _UseFakeDataSource;
        private static bool _UseFakeDataInitialized;

        private static OBIRServiceFactory _Instance;
        /// <summary>
        /// Created on first access. The public constructors can still make separate factories, each
        /// with its own cache and fake.
        /// </summary>
        public static OBIRServiceFactory Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new OBIRServiceFactory();
                return _Instance;
            }
        }

        /// <summary>
        /// Current URL that services are referencing
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Cache remote service proxies
        /// </summary>
        private System.Collections.Generic.Dictionary<Guid, IOBIRService> _ServiceCache =
                        new System.Collections.Generic.Dictionary<Guid, IOBIRService>();

        /// <summary>
        /// The fake is built with an empty URL, independent of the URL property.
        /// </summary>
        private FakeOBIRService _FakeService = new FakeOBIRService(Guid.NewGuid(), string.Empty);

        /// <summary>
        /// Default constructor for OBIRServiceFactory
        /// </summary>
        public OBIRServiceFactory()
        {
        }

        /// <summary>
        /// Optional constructor that sets the URL
        /// </summary>
        /// <param name="url"></param>
        public OBIRServiceFactory(string url) : this()
        {
            URL = url;
        }

        /// <summary>
        /// Gets whether or not fake data is being used
        /// </summary>
        public static bool UseFakeDataSource
        {
            // Read from AppConfigSettings on first use and kept for the life of the process. Later
            // changes to the setting are not seen.
            get
            {
                if (!_UseFakeDataInitialized)
                    SetUseFakeData();
                return _UseFakeDataSource;
            }
        }

        /// <summary>
        /// Sets whether or not we are using the real service or fake service
        /// uses app config setting
        /// </summary>
        private static void SetUseFakeData()
        {
            _UseFakeDataSource = AppConfigSettings.UseFakeData;
            _UseFakeDataInitialized = true;
        }

        /// <summary>
        /// Pass back either a proxy or fake service object
        /// </summary>
        /// <returns>IOBIRService object</returns>
        public IOBIRService GetServiceInstance()
        {
            if (UseFakeDataSource)
                return _FakeService;
            else
            {
                // Each call creates a new service with a fresh Guid and records it in this
                // factory's cache under that Guid. The fake path always returns the same instance.
                OBIRService srv = new OBIRService(Guid.NewGuid(), URL);
                _ServiceCache.Add(srv.InstanceGuid, srv);
                return srv;
            }
        }
    }
}
