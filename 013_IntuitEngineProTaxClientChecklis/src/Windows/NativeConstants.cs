namespace Intuit.Engine.ProTaxClientChecklist.Windows
{
    /// <summary>
    /// Window message numbers the message filters compare against.
    /// </summary>
    internal static class NativeConstants
    {
        public const int WM_KEYDOWN = 0x0100;
    }
}
