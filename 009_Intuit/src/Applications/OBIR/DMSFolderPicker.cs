using System;

using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// This is a static helper only; the private constructor prevents instances.
    /// </summary>
    internal class DMSFolderPicker
    {
        #region Constants

        private const string cDMSError = "Unable to browse for DMS folder template.\n{0}";

        #endregion Constants

        #region Constructors

        private DMSFolderPicker()
        {
        }

        #endregion Constructors

        #region DMSFolderPicker Static Methods

        /// <summary>
        /// Returns the folder path reported by the DMS document saver, with "|" separators turned
        /// into backslashes, e.g. "A|B" gives "A\B". If the saver returns no folder info, the
        /// argument comes back unchanged.
        /// </summary>
        public static string BrowseForFolder(string folder)
        {
            // Create DMSApplication
            DMSAPI.DMSApplication app = new DMSAPI.DMSApplicationClass();
            if (app == null)
                throw new OBIRException(OBIRExceptionType.Error, String.Format(cDMSError, "Error creating DMS Application COM Server."));

            DMSAPI.IDMSDocumentSaver docSaver = app.DMSDocumentSaver;
            if (docSaver == null)
                throw new ArgumentNullException("DocSaver", string.Format(cDMSError, "Error creating DMS Document Saver."));

            // configure docsaver to start at root ..
            docSaver.ShowFilename = false;
            DMSAPI.IDMSDocumentInfo docInfo = docSaver.GetDocumentInfo(DMSAPI.LSCDocumentInfoType.LSC_FOLDER, null);
            if (docInfo != null)
            {
                // we need to expand the path in order for the SDK to recognize it ..
                // blah, hacky - but that's how this SDK works.
                folder = docInfo.Path.Replace("|", @"\");
            }
            
            return folder;
        }

        #endregion DMSFolderPicker Static Methods
    }
}
