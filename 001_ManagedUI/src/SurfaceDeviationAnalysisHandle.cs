/*
 * Owns a NativeInterop.NativeRecord100 block that NativeBlock.New builds from a deviation analysis
 * manager pointer, and hands the manager pointer back by reading the block's first pointer-sized
 * slot. Both dispose paths free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceDeviationAnalysisHandle : IDisposable
{
	private unsafe NativeInterop.NativeRecord100* pPtr;

	public unsafe SurfaceDeviationAnalysisHandle(ISurfaceToSurfaceDeviationAnalysisManager* analysisManager)
	{
		pPtr = NativeBlock.New<NativeInterop.NativeRecord100>(analysisManager);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe ISurfaceToSurfaceDeviationAnalysisManager* GetNativeAnalysisManager()
	{
		// Reinterprets the block's start as a manager pointer and returns what is stored there;
		// op_MemberSelection returns the same value.
		return *(ISurfaceToSurfaceDeviationAnalysisManager**)pPtr;
	}

	public unsafe ISurfaceToSurfaceDeviationAnalysisManager* op_MemberSelection()
	{
		return *(ISurfaceToSurfaceDeviationAnalysisManager**)pPtr;
	}

	public unsafe void reset()
	{
		// Passes the block pointer itself, not the manager pointer read from it.
		NativeModule.ResetSurfaceDeviationAnalysisManager(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches free the same block; the flag only chooses which private method does it.
		if (disposing)
		{
			DisposeNative();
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
	}
}
