using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;

/// <summary>
/// Holds a raw pointer and a size; the pointed-to data is neither copied nor owned here.
/// </summary>
[Serializable]
public partial class ClipboardBridge: ISerializable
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
