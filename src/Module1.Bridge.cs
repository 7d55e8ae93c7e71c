using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native calls of the string bridge and the OCR reader.
/// </summary>
internal static unsafe partial class Module1
{
	/// <summary>
	/// Frees a buffer from TGMTbridge.SystemStringToChar; a null pointer is harmless.
	/// </summary>
	internal static void DeleteNativeBuffer(void* buffer)
	{
		Marshal.FreeHGlobal((IntPtr)buffer);
	}

	/// <summary>
	/// Scalar deleting destructor of a native reader: releases its memory.
	/// </summary>
	internal static void DeleteOcrReaderNative(OcrReaderNative* reader, uint flags)
	{
		Marshal.FreeHGlobal((IntPtr)reader);
	}
}
