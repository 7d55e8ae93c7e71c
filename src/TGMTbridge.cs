using System;
using System.Runtime.InteropServices;

class TGMTbridge
{
	unsafe public static void StringToCharPointer(string @string, sbyte* output, int size)
	{
		sbyte* str = SystemStringToChar(@string);
		int length = 0;
		while (length < size - 1 && str[length] != 0)
		{
			output[length] = str[length];
			length++;
		}
		output[length] = 0;
		Module1.DeleteNativeBuffer((void*)str);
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
