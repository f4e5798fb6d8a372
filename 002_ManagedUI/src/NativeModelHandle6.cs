/*
 * Owns a native block created with no target and lets callers point it at a model later through
 * reset. Disposal frees the block.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelHandle6 : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_109* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeModelHandle6()
	{
		this.pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_109>(null);
	}

	private unsafe void DestroyPointer()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void FinalizePointer()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeModelTarget* ptr)
	{
		// This passes the block and the new target to NativeMethods. The KeepAlive afterwards
		// keeps the handle reachable until the native call returns.
		NativeMethods.ResetModelPointer(this.pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.DestroyPointer();
		}
		else
		{
			this.FinalizePointer();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
