/*
 * Settable record of a job's id, status, times, organized file name and size; times are strings,
 * so no format is enforced here.
 */
namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IJobInfo
    {
        string JobId { get; set; }
        string JobStatus { get; set; }
        string JobSubmissionTime { get; set; }
        string JobPredictedCompletionTime { get; set; }
        string JobOrganizedFilename { get; set; }
        int JobSize { get; set; }
    }
}
