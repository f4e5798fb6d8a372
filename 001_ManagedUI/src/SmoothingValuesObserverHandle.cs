/*
 * Owns a native block created with a null argument at construction and freed on Dispose.
 * op_MemberSelection reads the pointer in its first slot, and reset hands the block to
 * Module1.ResetAreaSmoothingValuesObserver. SmoothingMethodEditorBase keeps two of these and
 * unregisters and resets each before disposing it.
 */
using System;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed partial class SmoothingValuesObserverHandle : IDisposable
{
	private unsafe Blob16N13* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe SmoothingValuesObserverHandle()
	{
		pPtr = NativeBlock.New<Blob16N13>(null);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Returns whatever pointer the first slot holds, so it has to be read before Dispose frees the
	/// block.
	/// </summary>
	public unsafe AreaManagerOptionsHandle* op_MemberSelection()
	{
		return *(AreaManagerOptionsHandle**)pPtr;
	}

	public unsafe void reset()
	{
		Module1.ResetAreaSmoothingValuesObserver(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
