/*
 * Event arguments that carry one job's XML text, set at construction and replaceable later through
 * its setter.
 */
using System;

namespace Intuit.Applications.OBIR
{
    public class CreateJobEventArgs:EventArgs
    {
        public CreateJobEventArgs(string xmlJobData)
        {
            XMLJobData = xmlJobData;
        }

        public string XMLJobData { get; set; }
    }
}
