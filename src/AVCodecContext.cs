using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 864-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 864)]
[NativeCppClass]
internal struct AVCodecContext
{
	private long data;
}
