using System.Runtime.InteropServices;

namespace Intuit.Engine.ProTaxClientChecklist.View
{
    /// <summary>
    /// This is a replacement Interop Class for external. It is basically a shell.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TheWindowExternalInterface
    {
        /// <summary>
        /// Dispatch IDs are what the page's script binds to, so they must stay at 3 and 4.
        /// </summary>
        [DispId(3)]
        void doExplanations();
        [DispId(4)]
        void doDefault();
    }
}
