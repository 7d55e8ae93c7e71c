using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Eight bytes at offset 0, so the long covers the whole value.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
[NativeCppClass]
internal struct av_intfloat64
{
	[FieldOffset(0)]
	private long data;
}
