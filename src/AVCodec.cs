using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 96-byte block; Size alone fixes its layout, the field only aligns it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
internal struct AVCodec
{
	private long data;
}
