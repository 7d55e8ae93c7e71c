using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Eight bytes, matching two 32-bit ints, so the int gives only 4-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AVRational
{
	private int data;
}
