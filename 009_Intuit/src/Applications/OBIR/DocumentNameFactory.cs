using System;

using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR
{
    class DocumentNameFactory
    {
        #region DocumentNameFactory Properties

        private static DocumentNameFactory _Instance = null;
        public static DocumentNameFactory Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new DocumentNameFactory();

                return _Instance;
            }
        }

        #endregion DocumentNameFactory Properties

        #region DocumentNameFactory Methods

        /// <summary>
        /// Builds the base name without an extension, e.g. first name "Ann", last name "Lee" and
        /// version 3 give "Ann Lee Document eSort 3".
        /// </summary>
        private string GeneratInitialDocumentName(string firstName, string lastName, int version)
        {
            return String.Format("{0} {1} {2} {3}", firstName, lastName, "Document eSort", version);
        }

        /// <summary>
        /// For a zip, every extracted file is renamed and the set is re-zipped under the zip's
        /// original file name. Any other document just takes the base name with no extension.
        /// </summary>
        public IDocument NameDocument(IDocument document, Job jobInfo)
        {
            //This will set the preliminary base name of a POSTSORT or VERIFIED file. We will overwrite this name later.
            String initialDocName = this.GeneratInitialDocumentName(jobInfo.TPFirstName, jobInfo.TPLastName, jobInfo.Version);

            if (document.DocumentType == API.OBIRDocumentType.Zip)
            {
                // this is a zip file, so extract all files within it and package the single doc .. for now ..
                // This is really the only code path that we need.. since we always zip..
                int numDocs = 0;

                IDocumentCollection collection = OBIRZip.Instance.ExtractDocuments(document);
                foreach (IDocument doc in collection)
                {
                    // the first .. give it a name
                    if (numDocs == 0)
                    {
                        doc.FileName = ProposeDocumentName(jobInfo);
                    }
                    else
                    {
                        // Later files get an index suffix, e.g. the second gives "Ann Lee Document
                        // eSort 3_1.pdf".
                        doc.FileName = String.Format("{0}_{1}{2}", initialDocName, numDocs, ".pdf");
                    }
                    // After the loop this holds the last file's name, which is the proposed name
                    // only when the zip holds one file.
                    jobInfo.JobOrganizedFilename = doc.FileName;
                    numDocs++;
                }

                IDocument zipDoc = OBIRZip.Instance.ZipCollection(document.FileName, collection);
                return zipDoc;
            }
            else
            {
                document.FileName = initialDocName;
                return document;
            }
        }

        /// <summary>
        /// Same base name plus ".pdf". SubmitJob stores this as JobOrganizedFilename before
        /// building the metadata.
        /// </summary>
        public String ProposeDocumentName(Job jobInfo)
        {
            String orgFilename = GeneratInitialDocumentName(jobInfo.TPFirstName, jobInfo.TPLastName, jobInfo.Version);
            return String.Format("{0}{1}", orgFilename, ".pdf");
        }

        #endregion
    }
}
