using System;
using System.IO;

namespace Intuit.Applications.ServiceProxy.Utilities
{
    /// <summary>
    /// File helpers of the ACS and DES mocks.
    /// </summary>
    internal static class FileUtils
    {
        /// <summary>
        /// Root folder of the mock data stores (ACS and DES subfolders), under the user's temporary
        /// folder; created on demand.
        /// </summary>
        public static string MockDataPath
        {
            get
            {
                string mockDataPath = Path.Combine(Path.GetTempPath(), "ServiceProxyMockData");
                if (!Directory.Exists(mockDataPath))
                {
                    Directory.CreateDirectory(mockDataPath);
                }
                return mockDataPath;
            }
        }

        /// <summary>
        /// Reads a whole file into memory, so the file is closed when this returns.
        /// </summary>
        public static MemoryStream ReadFileToStream(string fileName)
        {
            MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName));
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Writes the whole stream, from its start, to a file, replacing any file of that name.
        /// </summary>
        public static void WriteStreamToFile(string fileName, Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                stream.CopyTo(file);
            }
        }
    }
}
