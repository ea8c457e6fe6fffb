/*
 * Option flags and output format for result tables and queries; the Flags enums combine by bitwise
 * OR, such as csv | sortorder_A giving 160.
 */
using System;

namespace Intuit.Applications.OBIR.API.Views {
    [Flags]
    public enum GenResultTableOptions {
        ned = 1,
        nvw = 2,
        phd = 4,
        /// <summary>
        /// Value 8 is skipped.
        /// </summary>
        abs = 16,
        csv = 32,
        tsv = 64,
        sortorder_A = 128,
        sortorder_D = 256
    }//GenResultTableOptions

    [Flags]
    public enum DoQueryOptions {
        nvw = 1,
        sortorder_A = 2,
        sortorder_D = 4,
    }

    public enum QueryOutputFormat {
        Flat = 0,
        Structured = 1
    }
}
