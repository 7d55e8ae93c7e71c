using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 56-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct AVInputFormat
{
	private long data;
}
