using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a raw pointer and a size; the pointed-to data is neither copied nor owned here.
/// </summary>
[Serializable]
public class ClipboardBridge: ISerializable
{
	private unsafe uint* m_pData;
	private uint m_nSize;

	//Create a new object
	public unsafe ClipboardBridge(uint* data, int size)
	{
		m_pData = data;
		// A negative size wraps to a large unsigned value, e.g. -1 becomes 4294967295.
		m_nSize = (uint)size;
	}

	// Made again from the bytes that GetObjectData wrote, in a native block of its own.
	protected unsafe ClipboardBridge(SerializationInfo info, StreamingContext context)
	{
		byte[] bytes = (byte[])info.GetValue("data", typeof(byte[]));
		m_pData = (uint*)Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
		Marshal.Copy(bytes, 0, (IntPtr)m_pData, bytes.Length);
		m_nSize = (uint)bytes.Length;
	}

	// Writes the bytes the bridge points at.
	public unsafe void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		byte[] bytes = new byte[m_nSize];
		Marshal.Copy((IntPtr)m_pData, bytes, 0, (int)m_nSize);
		info.AddValue("data", bytes);
	}

	//Gets data
	public unsafe uint* GetData()
	{
		return m_pData;
	}

	//Gets Size
	public uint GetSize()
	{
		return m_nSize;
	}
}
