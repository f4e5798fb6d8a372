unsafe public sealed partial class EditableResultMethodHandle : global::System.IDisposable
{
	/// <summary>
	/// Указатель.
	/// </summary>
	private NativeInterop.NativeRecord30* pPtr;

	public EditableResultMethodHandle(IMeshDecimationManager.IEditableResultMethod* resultMethod)
	{
		// resultMethod is stored in the first pointer-sized slot of the new block, which
		// GetNativeResultMethod later reads back.
		pPtr = NativeBlock.New<NativeInterop.NativeRecord30>(resultMethod);
	}

	private void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public IMeshDecimationManager.IEditableResultMethod* GetNativeResultMethod()
	{
		return *((IMeshDecimationManager.IEditableResultMethod**)pPtr);
	}

	public IMeshDecimationManager.IEditableResultMethod* op_MemberSelection()
	{
		// Returns the same pointer as GetNativeResultMethod.
		return *((IMeshDecimationManager.IEditableResultMethod**)pPtr);
	}

	public void reset()
	{
		NativeMethods.ResetEditableResultMethod(pPtr);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// The flag only selects between DestroyHandle and FinalizeHandle, and both free the block.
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
		// Suppressing finalization after Dispose(true) stops the runtime from finalizing an object
		// whose block was just freed.
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}
}
