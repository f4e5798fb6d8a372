/*
 * Owns a native observer block, frees it through NativeBlock.Free on either Dispose path, and lets
 * reset hand it to NativeModule.ResetModelObserver.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeObserverHandle2 : System.IDisposable
{
	private unsafe NativeInterop.Blob16N56* m_pData;

	private unsafe void DisposeManagedResources()
	{
		NativeBlock.Free(ref m_pData);
	}

	private unsafe void DisposeNativeResources()
	{
		NativeBlock.Free(ref m_pData);
	}

	public unsafe void reset()
	{
		NativeModule.ResetModelObserver(m_pData);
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
	/// <summary>
	/// Calls Dispose(true) and then SuppressFinalize; KeepAlive keeps this handle reachable until
	/// both calls return.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
