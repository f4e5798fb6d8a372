unsafe public sealed partial class EditableResultHandle : global::System.IDisposable
{
	/// <summary>
	/// Указатель.
	/// </summary>
	private NativeInterop.Blob16N30* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public EditableResultHandle()
	{
		pPtr = NativeBlock.New<NativeInterop.Blob16N30>(null);
	}

	private void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public void reset()
	{
		NativeMethods.ResetEditableResult(pPtr);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Explicit disposal destroys the result handle; the finalizer path only finalizes it.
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
		// The finalizer is suppressed after an explicit release.
		global::System.GC.SuppressFinalize(this);
	}
}
