using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 176-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)]
[NativeCppClass]
internal struct AVCodecParameters
{
	private long data;
}
