namespace Intuit.Applications.OBIR.Commands
{
    /// <summary>
    /// A command that OBIRCommandFactory finds by its OBIRCommandAttribute, creates and executes.
    /// </summary>
    public interface IOBIRCommand
    {
        string CommandID { get; set; }

        void Execute();
    }

    /// <summary>
    /// A command that works through the OBIR web service; the factory hands it the service first.
    /// </summary>
    public interface IOBIRWebCommand : IOBIRCommand
    {
    }
}
