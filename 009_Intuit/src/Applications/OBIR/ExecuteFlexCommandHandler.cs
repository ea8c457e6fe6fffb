namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// Handles a command sent by the movie; returns the kind of the exception the command met, or
    /// OBIRExceptionType.None.
    /// </summary>
    public delegate Intuit.Applications.OBIR.API.OBIRExceptionType ExecuteFlexCommandHandler(object sender, ExecuteFlexCommandEventArgs e);
}
