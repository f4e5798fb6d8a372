unsafe public sealed partial class MeshDecimationManagerHandle : global::System.IDisposable
{
	/// <summary>
	/// Указатель.
	/// </summary>
	private NativeInterop.NativeRecord32* pPtr;

	public MeshDecimationManagerHandle(IMeshDecimationManager* decimationManager)
	{
		// The block's first pointer-sized slot holds decimationManager; GetNativeModel and
		// op_MemberSelection read it back by treating pPtr as a pointer to that pointer.
		pPtr = NativeBlock.New<NativeInterop.NativeRecord32>(decimationManager);
	}

	private void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public IMeshDecimationManager* GetNativeModel()
	{
		return *((IMeshDecimationManager**)pPtr);
	}

	public IMeshDecimationManager* op_MemberSelection()
	{
		return *((IMeshDecimationManager**)pPtr);
	}

	public void reset()
	{
		NativeMethods.ResetNativeModel(pPtr);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// The disposing and the finalizing paths both free the same block, so the release is
		// identical whichever way it is reached.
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
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}
}
