/*
 * Owns a native block allocated with NativeBlock.New in the constructor, passes it with a
 * caller-supplied core pointer to NativeModule.ResetObserver in reset, and frees it with
 * NativeBlock.Free on both disposal paths.
 */
using System;
using System.Windows;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using NativeLayouts;

public sealed partial class NativeModelObserver : global::System.IDisposable
{
	public unsafe void reset(ManagedUI.Interop.NativeObserverCore* ptr)
	{
		NativeModule.ResetObserver(this.pPtr, ptr);
		System.GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Both branches free the same block; the public Dispose takes the true branch and then
	/// suppresses finalization.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}
	
	public void Dispose()
	{
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
	
	
	private unsafe global::NativeLayouts.OpaqueBlock16T* pPtr;

	public unsafe NativeModelObserver()
	{
		this.pPtr = global::NativeBlock.New<global::NativeLayouts.OpaqueBlock16T>(null);
	}

	private unsafe void ReleaseOnDispose()
	{
		global::NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		global::NativeBlock.Free(ref this.pPtr);
	}
}
