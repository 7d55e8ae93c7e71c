using System;
using Microsoft.Win32;
using Xunit;

public unsafe class BridgeTests
{
	[Fact]
	public void StringToCharPointerCopiesAndCutsToSize()
	{
		sbyte* output = stackalloc sbyte[10];
		TGMTbridge.StringToCharPointer("abc", output, 10);
		Assert.Equal("abc", new string(output));
		output[8] = (sbyte)'x';
		TGMTbridge.StringToCharPointer("abcdefghijkl", output, 8);
		Assert.Equal("abcdefg", new string(output));
		Assert.Equal((sbyte)'x', output[8]);
	}

	[Fact]
	public void SystemStringsConvertAndFree()
	{
		sbyte* str = TGMTbridge.SystemStringToChar("bridge 42");
		Assert.Equal("bridge 42", new string(str));
		Module1.DeleteNativeBuffer(str);
		Module1.DeleteNativeBuffer(null);
		Assert.Equal(-42, TGMTbridge.SystemStringToInt("-42"));
		Assert.Throws<FormatException>(() => TGMTbridge.SystemStringToInt("4x"));
		char* wide;
		using (new msclr.interop.UnicodeStringMarshaller(&wide, "wide \u00fc"))
			Assert.Equal("wide \u00fc", new string(wide));
	}

	[Fact]
	public void RegistryReadsBackWhatItWrote()
	{
		string key = "TGMTbridgeTests" + Guid.NewGuid().ToString("N");
		TGMTbridgeRegistry registry = new TGMTbridgeRegistry();
		// Without an open key every reader gives back its default.
		Assert.Equal("none", registry.ReadValueString("name", "none"));
		registry.Init(key);
		try
		{
			registry.WriteValue("count", 7);
			registry.WriteValue("name", "clip");
			registry.WriteValue("enabled", true);
			registry.WriteValue("muted", false);
			TGMTbridgeRegistry reader = new TGMTbridgeRegistry();
			reader.Init(key);
			Assert.Equal(7, reader.ReadValueInt("count", 0));
			Assert.Equal("clip", reader.ReadValueString("name", "none"));
			Assert.True(reader.ReadValueBool("enabled", false));
			Assert.False(reader.ReadValueBool("muted", true));
			Assert.Equal(3, reader.ReadValueInt("never", 3));
			Assert.Equal("none", reader.ReadValueString("never", "none"));
			Assert.True(reader.ReadValueBool("never", true));
		}
		finally
		{
			Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\" + key);
		}
	}

	[Fact]
	public void OcrReaderActivatesAndDisposesWithoutNativeReader()
	{
		OcrReader reader = new OcrReader();
		Assert.True(reader.ActiveLicense("license"));
		reader.Dispose();
	}
}
