using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 416-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 416)]
internal struct AVFrame
{
	private long data;
}
