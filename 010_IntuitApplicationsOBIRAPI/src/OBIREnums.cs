/*
 * Enumerations shared across the API: the kinds of exception the program reports, how it was
 * initialized, document types, kinds of document provider, and flags for checks on a document
 * list. Only OBIRDocumentType has aliases, and only OBIRDocumentListValidations is a flags type.
 */
using System;

namespace Intuit.Applications.OBIR.API
{
    public enum OBIRExceptionType
    {
        /// <summary>
        /// None is 0, the default of an unset value; the later members are numbered in order, so
        /// inserting one renumbers every member after it and changes any stored or cast numbers.
        /// </summary>
        None,
        AppConfigError,
        AppConfigSettingAccessFailed,
        AppException,
        ApplicationConfigException,
        ApplicationIoException,
        Arbitrary,
        AuthenticationError,
        COMException,
        ClientDoesNotExist,
        ClientList,
        CouldNotSaveDocument,
        DMSAppNotFound,
        DMSClientIsProtectedByPassword,
        DMSDirNotFound,
        DMSInvalidClientPassword,
        DMSNotStarted,
        DMSNotSupported,
        DemoVersionWarning,
        DestinationFolderDoesNotExistException,
        DestinationNotAvailable,
        DocDeleteConfirmation,
        DocDiscardConfirmation,
        DocumentNotFound,
        Error,
        ExceptionRunningComponent,
        Fatal,
        FormatXMLError,
        GeneralExceptionError,
        GeneralExceptionHandler,
        HttpGetWarning,
        ImplementationFailed,
        OBIRAPIException,
        OBIRConnectionException,
        OBIRFirmException,
        OBIRInitializationError,
        OBIRInitializationException,
        OBIRInternalError,
        OBIRWebException,
        OBIRWebServiceError,
        OCRFormattingError,
        OpenRoleConfigException,
        POACloseWarning,
        PlugInWarning,
        ProductYearNotSupported,
        SaveFileException,
        ServerError,
        StringIsNullOrEmpty,
        SystemError,
        TraceMessage,
        TurnAwayWarning,
        WebException,
        WriteFormatWarning,
        XMLFormatError,
        XMLSchemaError
    }

    public enum OBIRInitializationType
    {
        DMS,
        Tax,
        COM_DMS,
        COM_IOBIRApplication
    }

    /// <summary>
    /// A downloaded job is always a zip, so Submitted and ZipDocument are other names of Zip.
    /// </summary>
    public enum OBIRDocumentType
    {
        Unsupported,
        PDF,
        TIFF,
        Zip,
        /// <summary>
        /// Submitted and ZipDocument equal Zip (3), so they compare equal to it, ToString on that
        /// value may give any of the three names, and a switch cannot have case labels for more
        /// than one of them.
        /// </summary>
        Submitted = Zip,
        ZipDocument = Zip
    }

    public enum DocumentProviderType
    {
        None,
        FileSystem,
        File,
        FileSystemDocumentProvider,
        DMS
    }

    [Flags]
    public enum OBIRDocumentListValidations
    {
        /// <summary>
        /// The values are powers of two so checks combine with |; for example, CheckSize |
        /// TooManyFiles is 9. None (0) means no check is set, so test a single flag with &amp;
        /// rather than ==.
        /// </summary>
        None = 0,
        CheckSize = 1,
        DocsMixed = 2,
        Forms = 4,
        TooManyFiles = 8,
        TooManyTotalMegs = 16
    }
}
