using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Four bytes at offset 0, so the int covers the whole value.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
[NativeCppClass]
internal struct av_intfloat32
{
	[FieldOffset(0)]
	private int data;
}
