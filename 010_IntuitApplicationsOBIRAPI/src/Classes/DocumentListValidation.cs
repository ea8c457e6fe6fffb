using System;

using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    /// <summary>
    /// DocumentListValidation - class to provide functionality centered around validating documents
    /// given various constraints.  NOTE - this class is simlar, but not exactly the same to validation
    /// performed within native JavaScript code to immediately validate and produce clean files before displaying
    /// them for submission in the native application window.
    /// </summary>
    public class DocumentListValidation
    {
        private const string cFileSizeMessage = "{0} currently allows a total size of {1}MB per file.";
        private const string cJobSizeMessage = "{0} currently allows a total file size of {1}MB per submission.";
        private const string cTotalFilesMessage = "{0} only allows {1} files at a time.";

        /// <summary>
        /// An empty collection sums to 0.
        /// </summary>
        static private long GetTotalDocumentsSize(IDocumentCollection odc)
        {
            long ret = 0;

            foreach (IDocument doc in odc)
            {
                ret += doc.Size;
            }

            return ret;
        }

        public static bool ValidateDocument(IDocument doc, ref string errmsg, ref OBIRDocumentListValidations errReason)
        {
            // A null document fails with the per-file size message. errmsg and errReason are
            // written only on failure, and an oversized single file reports TooManyTotalMegs as
            // well.
            bool ret = doc != null && doc.Size <= JobValidationConstraints.MaxFileSize;
            if (!ret)
            {
                errmsg = string.Format(cFileSizeMessage, "Document eSort", JobValidationConstraints.MaxFileSize_MB);
                errReason = OBIRDocumentListValidations.TooManyTotalMegs;
            }

            return ret;
        }
        public static bool ValidateCollection(IDocumentCollection odc, ref string errmsg, ref OBIRDocumentListValidations errReason)
        {
            // The count is checked first and returns early, so a list that is both too long and
            // too large reports TooManyFiles. A list of exactly MaxFiles passes.
            bool ret = odc.Count <= JobValidationConstraints.MaxFiles;
            if (!ret)
            {
                errmsg = string.Format(cTotalFilesMessage, "Document eSort", JobValidationConstraints.MaxFiles);
                errReason = OBIRDocumentListValidations.TooManyFiles;
                return ret;
            }

            ret = GetTotalDocumentsSize(odc) <= JobValidationConstraints.MaxJobSize;
            if (!ret)
            {
                errmsg = string.Format(cJobSizeMessage, "Document eSort", JobValidationConstraints.MaxJobSize_MB);
                errReason = OBIRDocumentListValidations.TooManyTotalMegs;
                return ret;
            }

            return ret;
        }

    }
}
