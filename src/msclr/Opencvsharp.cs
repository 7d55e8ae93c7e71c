using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr
{
	namespace interop
	{
		internal class context_node_base
		{
			public static bool _Needs_Context = true;
		}
		internal class marshal_context : IDisposable
		{
			internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
			private void DisposeCleanUpList()
			{
				foreach (object item in this._clean_up_list)
				{
					IDisposable disposable = item as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					this.DisposeCleanUpList();
				}
			}
			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		internal class NativeBufferHolder : context_node_base, IDisposable
		{
			private unsafe sbyte* _ptr;
			private unsafe void FreeBuffer()
			{
				Module1.DeleteNativeBuffer(this._ptr);
			}
			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				this.FreeBuffer();
			}
			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		internal class UnicodeStringMarshaller : context_node_base, IDisposable
		{
			private IntPtr _ip;
			public unsafe UnicodeStringMarshaller(char** _to_object, string _from_object)
			{
				this._ip = Marshal.StringToHGlobalUni(_from_object);
				*_to_object = (char*)this._ip.ToPointer();
			}
			private void FreeString()
			{
				if (this._ip != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this._ip);
				}
			}
			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				this.FreeString();
			}
			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
	}
}

class TGMTbridgeRegistry
{
	private Microsoft.Win32.RegistryKey mRegKey;
	private static TGMTbridgeRegistry  mInstance = null;
	public TGMTbridgeRegistry()
	{
	}
	public static TGMTbridgeRegistry GetInstance()
	{
		if (mInstance == null)
		{
			mInstance = new TGMTbridgeRegistry();
		}
		return mInstance;
	}
	public void Init(String regKey)
	{
		try
		{
			mRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + regKey, true);
			if (mRegKey == null)
			{
				using (Microsoft.Win32.RegistryKey software = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true))
					software.CreateSubKey(regKey).Dispose();
				mRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + regKey, true);
			}
		}
		catch (Exception)
		{
		}
	}
	public void WriteValue(String value, int valueData)
	{
		if (mRegKey != null)
			mRegKey.SetValue(value, valueData);
	}
	public void WriteValue(String value, String valueData)
	{
		if (mRegKey != null)
			mRegKey.SetValue(value, valueData);
	}
	public void WriteValue(String value, [MarshalAs(UnmanagedType.U1)] bool valueData)
	{
		if (mRegKey != null)
			mRegKey.SetValue(value, valueData);
	}
	public String ReadValueString(String key, String defaultValue)
	{
		if (mRegKey == null)
			return defaultValue;
		String value = (String)mRegKey.GetValue(key);
		if (value == null)
			return defaultValue;
		return value;
	}
	public Int32 ReadValueInt(String key, Int32 defaultValue)
	{
		if (mRegKey == null)
			return defaultValue;

		Object value = mRegKey.GetValue(key);
		if (value == null)
			return defaultValue;
		return (Int32)value;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public bool ReadValueBool(String key, [MarshalAs(UnmanagedType.U1)] bool defaultValue)
	{
		if (mRegKey == null)
			return defaultValue;
		Object value = mRegKey.GetValue(key);
		if (value == null)
			return defaultValue;
		return (String)value == "True";
	}
}

public class OcrObject
{
	public String text;
	public Point top_left;
	public Point top_right;
	public Point bottom_right;
	public Point bottom_left;
	public Rectangle rect;
	public float score;
}

public class OcrResult
{
	public OcrObject[] objects;
	public String error;
	public int elapsedMilisecond;
}

public class OcrReader : IDisposable
{
	private unsafe OcrReaderNative* m_ocrReaderCpp;
	private unsafe void ReleaseNativeReader()
	{
		if (this.m_ocrReaderCpp != null)
		{
			Module1.DeleteOcrReaderNative(this.m_ocrReaderCpp, 1u);
			this.m_ocrReaderCpp = null;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public bool ActiveLicense(string license)
	{
		bool result = true;
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		this.ReleaseNativeReader();
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
