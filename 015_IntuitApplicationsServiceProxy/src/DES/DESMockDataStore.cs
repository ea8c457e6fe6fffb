using System;
using System.Collections.Generic;
using System.IO;
using Intuit.Applications.ServiceProxy.Utilities;

namespace Intuit.Applications.ServiceProxy.DES
{
    /// <summary>
    /// Process-wide store for the jobs of the DES mock; the job result files are looked for in the
    /// DES folder of the mock data path.
    /// </summary>
    class DESMockDataStore
    {
        // Shared by DESMockService so the job list is never changed while it is enumerated.
        internal static object _CriticalLock = new object();

        private static Dictionary<string, desJobVO> _JobList = new Dictionary<string, desJobVO>();

        private DESMockDataStore() { }

        /// <summary>
        /// Folder where the results of the mock jobs are dropped, created on demand.
        /// </summary>
        public static string DESMockDataStorePath
        {
            get
            {
                string desMockDataStorePath = Path.Combine(FileUtils.MockDataPath, "DES");
                if (!Directory.Exists(desMockDataStorePath))
                {
                    Directory.CreateDirectory(desMockDataStorePath);
                }
                return desMockDataStorePath;
            }
        }

        /// <summary>
        /// The submitted jobs by job id.
        /// </summary>
        public static Dictionary<string, desJobVO> JobList
        {
            get
            {
                return _JobList;
            }
        }
    }
}
