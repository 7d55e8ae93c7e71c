using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 40-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct AVFrameSideData
{
	private long data;
}
