/*
 * Owns a native block whose first pointer-sized slot holds an IMeshModifyFacetColorManager
 * pointer. It hands that pointer out on request and frees the block on either dispose path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class MeshModifyFacetColorManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_34* pPtr;

	private unsafe void ReleaseOnDispose()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe IMeshModifyFacetColorManager* GetManagerPointer()
	{
		// Reinterprets the block's start as a pointer to the manager pointer and dereferences it.
		// KeepAlive stops finalization from freeing the block before the read completes.
		IMeshModifyFacetColorManager* result = *(IMeshModifyFacetColorManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IMeshModifyFacetColorManager* op_MemberSelection()
	{
		IMeshModifyFacetColorManager* result = *(IMeshModifyFacetColorManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetUniquePointer(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
