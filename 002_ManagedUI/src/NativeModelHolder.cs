/*
 * Owns one natively allocated block built around a trim-to-chains manager pointer and frees it on
 * both dispose paths. GetModel and op_MemberSelection return the same value: the pointer stored in
 * the block's first pointer-sized field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHolder : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_49* pPtr;

	public unsafe NativeModelHolder(IMeshTrimToChainsManager* trimToChainsManager)
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_49>(trimToChainsManager);
	}

	private unsafe void ReleaseModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IMeshTrimToChainsManager* GetModel()
	{
		// The block is read as a pointer to a manager pointer, so in a 64-bit process the eight
		// bytes at pPtr come back as the manager address.
		IMeshTrimToChainsManager* result = *(IMeshTrimToChainsManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IMeshTrimToChainsManager* op_MemberSelection()
	{
		IMeshTrimToChainsManager* result = *(IMeshTrimToChainsManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetTrimToChainsManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseModel();
		}
		else
		{
			FinalizeModel();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
