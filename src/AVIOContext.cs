using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 200-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 200)]
[NativeCppClass]
internal struct AVIOContext
{
	private long data;
}
