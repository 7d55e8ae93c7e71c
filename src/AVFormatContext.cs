using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 472-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 472)]
[NativeCppClass]
internal struct AVFormatContext
{
	private long data;
}
