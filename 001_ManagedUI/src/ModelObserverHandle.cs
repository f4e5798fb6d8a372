unsafe public sealed partial class ModelObserverHandle : global::System.IDisposable
{
	/// <summary>
	/// Указатель.
	/// </summary>
	private NativeInterop.Blob16N32* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public ModelObserverHandle()
	{
		// With a null observer the block's pointer slot starts empty. ViewModelBase creates one
		// such handle per view model and disposes it before the native model handle.
		pPtr = global::NativeBlock.New<NativeInterop.Blob16N32>(null);
	}

	private void DestroyHandle()
	{
		global::NativeBlock.Free(ref pPtr);
	}

	private void FinalizeHandle()
	{
		global::NativeBlock.Free(ref pPtr);
	}

	public void reset()
	{
		NativeMethods.ResetModelObserver(pPtr);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
		// Dispose(true) takes the DestroyHandle path; the finalizer path frees the same block.
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}
}
