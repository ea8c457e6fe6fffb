/*
 * Fills an activity from an ACS activity DTO through CopyFrom, turning null strings into empty
 * strings and unspecified source or type into the unknown enum values; the properties then hold
 * those copies for callers.
 */
using System;

namespace Intuit.Applications.ServiceProxy
{
     internal class ActivityProxy : IActivityProxy
     {
         #region Utility Methods
        /// <summary>
        /// Copy Data from Service Layer Object
        /// </summary>
        /// <param name="activityDTO"></param>
        public void CopyFrom(ACS.acsActivityDTO activityDTO)
        {
            ActivityId = activityDTO.entityId != null ? activityDTO.entityId : string.Empty;
            Description = activityDTO.description != null ? activityDTO.description : string.Empty;
            Notes = activityDTO.notes != null ? activityDTO.notes : string.Empty;

            // When sourceSpecified is false the source field is ignored, so a DTO with source set
            // but the flag false still yields ORIGIN_UNKNOWN; type is handled the same way through
            // typeSpecified.
            Source = activityDTO.sourceSpecified ? (ACS.acsOrigin)activityDTO.source : ACS.acsOrigin.ORIGIN_UNKNOWN;
            Type = activityDTO.typeSpecified ? (ACS.acsActivityType)activityDTO.type : ACS.acsActivityType.A_UNKNOWN;
        }
        #endregion
     
         #region IActivityProxy Members

         public string ActivityId
         {
             get;
             set;
         }

         public string Description
         {
             get;
             set;
         }

         public string Notes
         {
             get;
             set;
         }

         public ACS.acsOrigin Source
         {
             get;
             set;
         }

         public ACS.acsActivityType Type
         {
             get;
             set;
         }

         #endregion
    }
}
