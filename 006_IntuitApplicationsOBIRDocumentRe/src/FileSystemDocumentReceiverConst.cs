using System;

namespace Intuit.Applications.OBIR.DocumentReceivers.FileSystem {

    /// <summary>
    /// These are all default values used by the FileSystemDocumentReceiver class.
    /// 
    /// </summary>
    class FileSystemDocumentReceiverConst
    {
        /// <summary>
        /// Not read by the receiver; the copy buffer is sized from the stream length instead.
        /// </summary>
        public const int cReadByteCount = 2048;

        // Destination Mask for the directories requested
        public const String cDestinationMask = "{0}\\{1}";

        // File Browser Dialog Description
        public const string cFolderBrowserDescription = "Select the folder to save the documents to...";

        public const string cPluginName = "FileSystemDocumentReceiver";

        /// <summary>
        /// Property bag key for the fallback folder used when the destination cannot be created.
        /// </summary>
        public const string cForceErrorDownload = "ForceErrorDownload";
    }
}
