#region

using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.DMS.Shared;

#endregion

namespace Intuit.Applications.OBIR.DocumentProviders.DMS
{
    /// <summary>
    /// Define constants to use from the DMS Document Provider
    /// </summary>
    internal class DMSDocumentProviderConst : DMSDocumentSharedConsts
    {
        #region Constants

      #region CodeValue
      /// <summary>
      /// Default save location.
      /// </summary>
      public static string cDeafultSaveFolder
      {
        get
        {
          // Formatting a literal with "{0}" just yields "Document eSort" on every call.
          return string.Format("{0}", "Document eSort");
        }
      }
      #endregion CodeValue

        #endregion
    }
}
