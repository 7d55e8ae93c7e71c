using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque 216-byte block; Size fixes the layout, the long gives 8-byte alignment.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 216)]
internal struct AVStream
{
	private long data;
}
