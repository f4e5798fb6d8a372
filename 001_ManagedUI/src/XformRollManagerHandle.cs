/*
 * Two small owners of native memory blocks. XformRollManagerHandle allocates a block that holds an
 * IXformRollManager pointer and hands the pointer back on request, while ModelObserverHandle8
 * allocates a block created from null. Both free their block through NativeBlock.Free on either
 * Dispose path, and both pass reset on to NativeModule.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class XformRollManagerHandle : IDisposable
{
	private unsafe global::NativeInterop.NativeRecord122* pPtr;

	public unsafe XformRollManagerHandle(global::IXformRollManager* rollManager)
	{
		// NativeBlock.New receives the rollManager pointer, and the handle keeps only the block's
		// address in pPtr.
		pPtr = NativeBlock.New<global::NativeInterop.NativeRecord122>(rollManager);
	}

	private unsafe void ReleaseNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe global::IXformRollManager* GetRollManager()
	{
		// The block's first pointer-sized slot is read as the IXformRollManager pointer.
		global::IXformRollManager* rollManager = *(global::IXformRollManager**)pPtr;
		GC.KeepAlive(this);
		return rollManager;
	}

	/// <summary>
	/// Returns the same pointer as GetRollManager.
	/// </summary>
	public unsafe global::IXformRollManager* op_MemberSelection()
	{
		global::IXformRollManager* rollManager = *(global::IXformRollManager**)pPtr;
		GC.KeepAlive(this);
		return rollManager;
	}

	public unsafe void reset()
	{
		NativeModule.ResetRollManagerPointer(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches free the block the same way. pPtr is passed by ref, so NativeBlock.Free is
		// able to update the field.
		if (disposing)
		{
			ReleaseNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class ModelObserverHandle8 : IDisposable
{
	private unsafe global::NativeInterop.Blob16N88* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe ModelObserverHandle8()
	{
		pPtr = NativeBlock.New<global::NativeInterop.Blob16N88>(null);
	}

	private unsafe void ReleaseNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		NativeModule.ResetModelObserverPointer(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
