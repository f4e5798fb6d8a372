/*
 * Owns a native block whose first pointer-sized slot holds an IXformOffsetEntityManager pointer.
 * It hands that pointer out, resets it through Module1, and frees the block on disposal.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;

public sealed partial class EntityManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_84* pPtr;

	private unsafe void ReleaseModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IXformOffsetEntityManager* GetEntityManager()
	{
		// Treats the start of the block as a pointer slot and dereferences it; op_MemberSelection
		// does exactly the same.
		IXformOffsetEntityManager* result = *(IXformOffsetEntityManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IXformOffsetEntityManager* op_MemberSelection()
	{
		IXformOffsetEntityManager* result = *(IXformOffsetEntityManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetOffsetEntityManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The managed path and the finalizer path both free the block through NativeBlock.Free.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseModel();
			return;
		}
		FinalizeModel();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
