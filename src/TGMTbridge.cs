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
		Module1.DeleteNativeBuffer(str);
	}

	unsafe public static sbyte* SystemStringToChar(String str)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(str);
	}

	public static Int32 SystemStringToInt(string str)
	{
		return Int32.Parse(str);
	}
}
