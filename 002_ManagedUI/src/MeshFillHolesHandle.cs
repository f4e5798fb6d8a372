/*
 * Owns one native block that holds a pointer to a fill-holes manager, hands that pointer back to
 * callers, and frees the block on disposal.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class MeshFillHolesHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_32* pPtr;

	public unsafe MeshFillHolesHandle(IMeshFillHolesManager* target)
	{
		this.pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_32>(target);
	}

	private unsafe void DestroyPointer()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void FinalizePointer()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe IMeshFillHolesManager* GetManager()
	{
		// The first pointer-sized slot of the block is read as the manager pointer, and the
		// KeepAlive call keeps the handle from being collected before the read completes.
		IMeshFillHolesManager* result = *(IMeshFillHolesManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe IMeshFillHolesManager* op_MemberSelection()
	{
		// This returns the same pointer as GetManager.
		IMeshFillHolesManager* result = *(IMeshFillHolesManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// This passes the block to NativeMethods; the handle itself is not freed here.
		NativeMethods.ResetManagerPointer(this.pPtr);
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
