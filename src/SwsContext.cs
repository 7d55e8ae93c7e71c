using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 112-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 112)]
[UnsafeValueType]
internal struct SwsContext
{
	private long data;
}
