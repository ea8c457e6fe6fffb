/*
 * Defines a four-byte, sequentially laid out struct whose two static methods take raw pointers and
 * pass them unchanged to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace ATL;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeSlot
{
	[SpecialName]
	public static unsafe void CopyFrom(NativeSlot* destination, NativeSlot* source)
	{
		// Both pointers are passed as given, with the destination first.
		Module1.ig(destination, source);
	}

	[SpecialName]
	public static unsafe void Reset(NativeSlot* slot)
	{
		Module1.ih(slot);
	}
}
