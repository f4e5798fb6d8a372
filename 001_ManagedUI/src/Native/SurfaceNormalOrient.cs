using System;

namespace NativeInterop
{
	/// <summary>The smart pointer to the surface normal orient manager.</summary>
	public unsafe struct SurfaceNormalOrientManagerBlock { public global::ISurfaceNormalOrientManager* Target; public void* Count; }

	/// <summary>The smart pointer to the orient dialog's model observer.</summary>
	public unsafe struct SurfaceNormalOrientObserverBlock { public void* Target; public void* Count; }
}

/// <summary>The handle to the surface normal orient manager that the orient dialog's base holds.</summary>
public sealed unsafe class SurfaceNormalOrientNativeModel : IDisposable
{
	private NativeInterop.SurfaceNormalOrientManagerBlock* pPtr;

	public SurfaceNormalOrientNativeModel(ISurfaceNormalOrientManager* orientManager)
	{
		pPtr = NativeBlock.New<NativeInterop.SurfaceNormalOrientManagerBlock>(orientManager);
	}

	public ISurfaceNormalOrientManager* get() => pPtr->Target;

	public void Dispose() => NativeBlock.Free(ref pPtr);
}

/// <summary>The handle to the orient dialog's model observer.</summary>
public sealed unsafe class SurfaceNormalOrientModelObserver : IDisposable
{
	private NativeInterop.SurfaceNormalOrientObserverBlock* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public SurfaceNormalOrientModelObserver()
	{
		pPtr = NativeBlock.New<NativeInterop.SurfaceNormalOrientObserverBlock>(null);
	}

	public void Dispose() => NativeBlock.Free(ref pPtr);
}
