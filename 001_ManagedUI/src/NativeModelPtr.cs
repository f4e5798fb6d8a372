/*
 * Three sealed owners of native blocks that share one disposal scheme. Each holds a raw pointer,
 * frees it through NativeBlock.Free from both the disposing and non-disposing paths, and offers
 * reset through a matching NativeMethods call. NativeModelPtr reads an IMeshOffsetManager pointer
 * from the first slot of its record. NativeObjectPtr reads a NativeObject pointer the same way,
 * but only through op_MemberSelection. ModelObserverPtr exposes no accessor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public sealed partial class NativeModelPtr : System.IDisposable
{
	private unsafe NativeInterop.NativeRecord45* m_NativePtr;
	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	public unsafe IMeshOffsetManager* get()
	{
		IMeshOffsetManager* temp0 = *((IMeshOffsetManager**) m_NativePtr);
		GC.KeepAlive(this);
		return temp0;
	}
	/// <summary>
	/// SpecialName with this name follows the member-selection operator convention. It returns
	/// exactly what get() returns.
	/// </summary>
	[SpecialName]
	public unsafe IMeshOffsetManager* op_MemberSelection()
	{
		IMeshOffsetManager* temp0 = *((IMeshOffsetManager**) m_NativePtr);
		GC.KeepAlive(this);
		return temp0;
	}
	public unsafe void reset()
	{
		// Passes the owned block to native code. KeepAlive after the call keeps this wrapper
		// reachable until the native call returns.
		NativeMethods.ResetNativeModel(m_NativePtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
public sealed partial class ModelObserverPtr : System.IDisposable
{
	private unsafe NativeInterop.Blob16N45* m_NativePtr;
	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	public unsafe void reset()
	{
		NativeMethods.ResetModelObserver(m_NativePtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		// Dispose(true) has already freed the block, and SuppressFinalize stops the non-disposing
		// path from being reached through finalization afterwards.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
public sealed partial class NativeObjectPtr : System.IDisposable
{
	private unsafe NativeInterop.Blob16N07* m_NativePtr;
	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	/// <summary>
	/// This class has no get(), so callers reach the NativeObject pointer only through this member.
	/// </summary>
	[SpecialName]
	public unsafe ManagedUI.Interop.NativeObject* op_MemberSelection()
	{
		ManagedUI.Interop.NativeObject* temp0 = *((ManagedUI.Interop.NativeObject**) m_NativePtr);
		GC.KeepAlive(this);
		return temp0;
	}
	public unsafe void reset()
	{
		NativeMethods.ResetNativeObject(m_NativePtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
