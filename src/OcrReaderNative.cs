using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native OCR reader; only ever held through a pointer, the long gives 8-byte alignment.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
internal struct OcrReaderNative
{
	private long data;
}
