/*
 * Holds the job limits as process-wide settings. Each static property reads or writes a field on
 * one lazily created private instance, so a value set anywhere is seen everywhere. The byte limits
 * are worked out from the megabyte settings on every read, so changing a megabyte value also
 * changes its byte counterpart.
 */
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    public sealed class JobValidationConstraints
    {
        #region Properties
        private static JobValidationConstraints _Instance = null;
        private static JobValidationConstraints Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new JobValidationConstraints();
                }
                return _Instance;
            }
        }

        private int _MaxFiles = 10;
        public static int MaxFiles
        {
            get { return Instance._MaxFiles; }
            set { Instance._MaxFiles = value; }
        }
        private long _MaxJobSize_MB = 120;
        public static long MaxJobSize_MB
        {
            get { return Instance._MaxJobSize_MB; }
            set { Instance._MaxJobSize_MB = value; }
        }
        private long _MaxFileSize_MB = 30;
        public static long MaxFileSize_MB
        {
            get { return Instance._MaxFileSize_MB; }
            set { Instance._MaxFileSize_MB = value; }
        }

        public static long MaxFileSize
        {
            get
            {
                // 1048576 is 1024 * 1024, so the default 30 MB gives 31,457,280 bytes.
                return JobValidationConstraints.MaxFileSize_MB * 1048576;
            }
        }

        public static long MaxJobSize
        {
            get
            {
                // The default 120 MB gives 125,829,120 bytes.
                return JobValidationConstraints.MaxJobSize_MB * 1048576;
            }
        }

        #endregion
    }

}
