/*
 * Wraps native memory blocks in disposable managed handles. Each handle owns one block, frees it
 * on Dispose or finalization, and forwards reset calls to Module1. GC.KeepAlive keeps the handle
 * reachable until each native access completes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;

public sealed partial class MeshDecimationManagerHandle : IDisposable
{
	/// <summary>
	/// Points to a native block whose first pointer-sized slot holds the manager pointer.
	/// </summary>
	private unsafe NativeBlock16_25* pPtr;

	private unsafe void ReleaseHandle()
	{
		// The pointer is passed by ref, so Free can update this field as well as release the
		// block.
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IMeshDecimationManager* GetManager()
	{
		// This reads the manager pointer from the block's first slot. It does not transfer
		// ownership of the manager.
		IMeshDecimationManager* manager = *(IMeshDecimationManager**)pPtr;
		// Keeps the handle from being collected, and its block freed, before the read finishes.
		GC.KeepAlive(this);
		return manager;
	}

	[SpecialName]
	public unsafe IMeshDecimationManager* op_MemberSelection()
	{
		IMeshDecimationManager* manager = *(IMeshDecimationManager**)pPtr;
		GC.KeepAlive(this);
		return manager;
	}

	public unsafe void reset()
	{
		// The handle keeps the same block; Module1 resets its content.
		Module1.ResetDecimationManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		// Both paths free the same block. disposing only chooses which helper runs.
		if (disposing)
		{
			ReleaseHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// After an explicit Dispose, finalization is suppressed, so the block is not freed a
		// second time.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeObjectHandle : IDisposable
{
	private unsafe NativeBlock16_102* pPtr;

	private unsafe void ReleaseHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.AttributeValue* ptr)
	{
		// Passes the caller's AttributeValue pointer along with this handle's block to Module1.
		Module1.ResetAttributeVector(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
