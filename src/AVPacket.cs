using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 104-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
internal struct AVPacket
{
	private long data;
}
