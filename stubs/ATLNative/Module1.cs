// Stand-in for the native functions of the ATL mixed-mode assembly that NativeSlot calls
// (the compiler-generated copy and reset of a native 4-byte slot).
using ATL;

internal static unsafe class Module1
{
    /// <summary>Copies the slot's bytes.</summary>
    internal static void ig(NativeSlot* destination, NativeSlot* source)
    {
        *destination = *source;
    }

    /// <summary>Clears the slot.</summary>
    internal static void ih(NativeSlot* slot)
    {
        *slot = default(NativeSlot);
    }
}
