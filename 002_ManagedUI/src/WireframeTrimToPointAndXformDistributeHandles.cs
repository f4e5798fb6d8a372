/*
 * Four sealed wrappers each own a pointer to a native block; two hold manager interfaces and two
 * hold model observers. The manager handles read the manager pointer from the block's first slot.
 * Their reset asks Module1 to release that manager while the block stays allocated. The observer
 * handles' reset passes a new observer pointer to Module1 along with the block. Both Dispose paths
 * free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeWireframeTrimToPointHandle : IDisposable
{
	/// <summary>
	/// The block is allocated in the constructor around the given manager pointer and freed by
	/// Dispose.
	/// </summary>
	private unsafe NativeLayouts.NativeBlock16_77* pPtr;

	public unsafe NativeWireframeTrimToPointHandle(IWireframeTrimToPointManager* nativeModel)
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_77>(nativeModel);
	}

	private unsafe void OnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void OnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IWireframeTrimToPointManager* GetNativeModel()
	{
		// The block begins with the manager pointer, so reading it as a pointer-to-pointer yields
		// the manager.
		IWireframeTrimToPointManager* result = *(IWireframeTrimToPointManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IWireframeTrimToPointManager* op_MemberSelection()
	{
		IWireframeTrimToPointManager* result = *(IWireframeTrimToPointManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Releases the manager but not the block, so Dispose is still needed afterwards.
		Module1.ReleaseWireframeTrimToPointManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches free the same block. Free takes the field by ref so that it can update it.
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		// GC.KeepAlive keeps this handle reachable until SuppressFinalize has run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class ModelObserverHandle3 : IDisposable
{
	private unsafe NativeLayouts.OpaqueBlock16J* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe ModelObserverHandle3()
	{
		pPtr = NativeBlock.New<NativeLayouts.OpaqueBlock16J>(null);
	}

	private unsafe void OnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void OnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.WireframeTrimToPointModelObserver* ptr)
	{
		// Hands the new observer pointer to Module1 together with this handle's block.
		Module1.ResetWireframeTrimToPointObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class XformDistributeManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_80* pPtr;

	private unsafe void OnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void OnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IXformDistributeManager* GetNativeModel()
	{
		// Reads the manager from the block's first pointer slot, in the same way as
		// NativeWireframeTrimToPointHandle.
		IXformDistributeManager* result = *(IXformDistributeManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IXformDistributeManager* op_MemberSelection()
	{
		IXformDistributeManager* result = *(IXformDistributeManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Releases the distribute manager through Module1; the block remains until Dispose.
		Module1.ReleaseXformDistributeManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class XformDistributeObserverHandle : IDisposable
{
	private unsafe NativeLayouts.OpaqueBlock16M* pPtr;

	private unsafe void OnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void OnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.XformDistributeModelObserver* ptr)
	{
		Module1.ResetXformDistributeObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
