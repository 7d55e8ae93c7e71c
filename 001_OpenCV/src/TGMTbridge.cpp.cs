using System;
using System.Runtime.InteropServices;

class TGMTbridge
{
	unsafe public static void StringToCharPointer(string @string, sbyte* output, int size)
	{
	}

	unsafe public static sbyte* SystemStringToChar(String str)
	{
		sbyte* Ptr = (sbyte*)(void*)(System.IntPtr)Marshal.StringToHGlobalAnsi(str);

		return Ptr;
	}

	public static Int32 SystemStringToInt(string str)
	{
		Int32 i = Int32.Parse(str);
		return i;
	}
}
