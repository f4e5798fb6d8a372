/*
 * Owns a native record whose first pointer-sized slot holds the model pointer. GetNativeModel and
 * op_MemberSelection read that slot, reset passes the record to NativeModule, and both Dispose
 * paths free the record through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelHandle3 : System.IDisposable
{
	private unsafe NativeInterop.NativeRecord56* m_pData;

	private unsafe void DisposeManagedResources()
	{
		NativeBlock.Free(ref m_pData);
	}

	private unsafe void DisposeNativeResources()
	{
		NativeBlock.Free(ref m_pData);
	}

	public unsafe IMeshTrimToChainsManager* GetNativeModel()
	{
		// Reads the model pointer stored at the start of the record on every call, so the value
		// reflects the record's current contents.
		IMeshTrimToChainsManager* model = *(IMeshTrimToChainsManager**)m_pData;
		GC.KeepAlive(this);
		return model;
	}

	[SpecialName]
	public unsafe IMeshTrimToChainsManager* op_MemberSelection()
	{
		IMeshTrimToChainsManager* model = *(IMeshTrimToChainsManager**)m_pData;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe void reset()
	{
		NativeModule.ResetNativeModel(m_pData);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (true == disposing)
		{
			DisposeManagedResources();
		}
		else
		{
			DisposeNativeResources();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
