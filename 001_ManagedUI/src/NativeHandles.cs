using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns the native mesh manager model.
/// </summary>
public sealed unsafe partial class NativeMeshManagerHandle : IDisposable
{
	private NativeInterop.NativeRecord34* pPtr;

	public NativeMeshManagerHandle(IMeshExplodeMeshManager* target)
	{
		pPtr = NativeBlock.New<NativeInterop.NativeRecord34>(target);
	}

	private void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public IMeshExplodeMeshManager* GetNativeModelPointer()
	{
		// pPtr points at a slot holding the interface pointer, hence the double dereference.
		IMeshExplodeMeshManager* ret = *(IMeshExplodeMeshManager**)pPtr;
		// Keeps the handle from being finalized before the read completes.
		GC.KeepAlive(this);
		return ret;
	}

	[SpecialName]
	public IMeshExplodeMeshManager* op_MemberSelection()
	{
		IMeshExplodeMeshManager* ret = *(IMeshExplodeMeshManager**)pPtr;
		GC.KeepAlive(this);
		return ret;
	}

	public void reset()
	{
		// Releases the held native object through the record; the handle itself remains usable.
		NativeMethods.ResetMeshManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Implements the Disposable pattern
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose destroys the native object; the finalizer path uses the separate finalize
		// routine.
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	/// <summary>
	/// Implements the Dispose pattern
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		// Once destroyed, the finalizer must not release the native object a second time.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

/// <summary>
/// Owns the native observer of the mesh manager model.
/// </summary>
public sealed unsafe partial class NativeModelObserverHandle : IDisposable
{
	private NativeInterop.Blob16N34* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public NativeModelObserverHandle()
	{
		pPtr = NativeBlock.New<NativeInterop.Blob16N34>(null);
	}

	private void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public void reset()
	{
		// Releases the observed object; the handle stays alive.
		NativeMethods.ResetModelObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Implements the Disposable pattern
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose destroys the native object; the finalizer path uses the separate finalize
		// routine.
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	/// <summary>
	/// Implements the Dispose pattern
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

/// <summary>
/// Owns the native editable result method model.
/// </summary>
public sealed unsafe partial class NativeEditableResultMethodHandle : IDisposable
{
	private NativeInterop.NativeRecord33* pPtr;

	public NativeEditableResultMethodHandle(IMeshExplodeMeshManager.IEditableResultMethod* target)
	{
		pPtr = NativeBlock.New<NativeInterop.NativeRecord33>(target);
	}

	private void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public IMeshExplodeMeshManager.IEditableResultMethod* GetNativeResultMethodPointer()
	{
		// pPtr points at a slot holding the interface pointer, hence the double dereference.
		IMeshExplodeMeshManager.IEditableResultMethod* ret = *(IMeshExplodeMeshManager.IEditableResultMethod**)pPtr;
		GC.KeepAlive(this);
		return ret;
	}

	[SpecialName]
	public IMeshExplodeMeshManager.IEditableResultMethod* op_MemberSelection()
	{
		IMeshExplodeMeshManager.IEditableResultMethod* ret = *(IMeshExplodeMeshManager.IEditableResultMethod**)pPtr;
		GC.KeepAlive(this);
		return ret;
	}

	public void reset()
	{
		// Releases the held native object; the handle stays usable.
		NativeMethods.ResetEditableResultMethod(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Implements the Disposable pattern
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose destroys the native object; the finalizer path uses the separate finalize
		// routine.
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	/// <summary>
	/// Implements the Dispose pattern
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

/// <summary>
/// Owns the native observer of the editable result method model.
/// </summary>
public sealed unsafe partial class NativeResultMethodObserverHandle : IDisposable
{
	private NativeInterop.Blob16N33* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public NativeResultMethodObserverHandle()
	{
		pPtr = NativeBlock.New<NativeInterop.Blob16N33>(null);
	}

	private void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public void reset()
	{
		// Releases the observed object; the handle stays alive.
		NativeMethods.ResetResultMethodObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Implements the Disposable pattern
	/// </summary>
	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose destroys the native object; the finalizer path uses the separate finalize
		// routine.
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	/// <summary>
	/// Implements the Dispose pattern
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
